/*
 * Checks the crypt level's puzzle rules through a scripted harness. Each test loads level 2 and
 * drives it with string commands passed to Game.Do: clicks, hovers, taps and waits in seconds.
 * Game.Do returns the lines logged along the way, and the test then reads flags on Game.Globals
 * and Game.Clicks and the transforms of scene objects. Flags are often set directly to skip
 * collecting items, and the disk test reads the disks' random starting positions before predicting
 * their moves.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the crypt's puzzles rest on. The disks start at random: their state is read from the scripts.</summary>
public class CryptRuleTests
{
    [Fact]
    public void DisksTurnInnerAndOuterForwardMiddleBackAlignOnlyAt134AndIgnoreClicksWhileTurning()
    {
        Game.Load(2);
        var clicks = Game.Clicks;
        // Turning right and clicking the inner disk opens the disks' close view; the waits let
        // each camera move finish first.
        Game.Do("click arrowRight", "wait 1", "click inner", "wait 1");
        for (int i = 0; i < 4; i++)
        {
            int inner = clicks.diskinnerpos, middle = clicks.diskmiddlepos, outer = clicks.diskouterpos;
            // All four clicks land in one step, so the second inner click arrives while the disks
            // are still turning and must be ignored; each disk therefore moves exactly one place.
            Game.Do("click inner", "click middle", "click outer", "click inner");
            // Inner and outer step forward with wrap, for example 4 → 4 % 4 + 1 = 1. Middle steps
            // back: 1 → (1 + 2) % 4 + 1 = 4, and 3 → 2.
            Assert.Equal(inner % 4 + 1, clicks.diskinnerpos);
            Assert.Equal((middle + 2) % 4 + 1, clicks.diskmiddlepos);
            Assert.Equal(outer % 4 + 1, clicks.diskouterpos);
            // The disks count as aligned exactly at inner 1, middle 3 and outer 4.
            Assert.Equal(clicks.diskinnerpos == 1 && clicks.diskmiddlepos == 3 && clicks.diskouterpos == 4, clicks.disksaligned);
            Game.Do("wait 1");
            Assert.Equal(-90f * (clicks.diskinnerpos - 1), Game.Find("inner").transform.eulerAngles.z);
            Assert.Equal(-90f * (clicks.diskmiddlepos - 1), Game.Find("middle").transform.eulerAngles.z);
        }
        // Four rounds move every disk four places, so the disks end where they started; if that
        // start happens to be aligned, one more inner click breaks the alignment before the switch
        // is tried.
        if (clicks.disksaligned)
        {
            Game.Do("click inner", "wait 1");
        }
        Assert.Contains("animation switch1 switchloop", Game.Do("click switchback"));
        Assert.False(Game.Globals.switch1done);
        Assert.False(Game.Find("sphere3").rigidbody.useGravity);
    }

    [Fact]
    public void GridButtonsToggleAndAnyOtherPatternLeavesTheSwitchShut()
    {
        Game.Load(2);
        Game.Do("click arrowLeft", "wait 1", "click grid", "wait 1");
        // This set is the winning set from CryptTests plus button 2, so the grid must stay
        // unsolved.
        foreach (var button in new[] { 1, 2, 4, 6, 7, 10, 11, 13, 16 })
        {
            Game.Do("click gbut" + button);
        }
        Assert.False(Game.Globals.griddone);
        Assert.Contains("animation switch2", Game.Do("click switchback"));
        Assert.False(Game.Globals.switch2done);
        // Clicking button 2 again toggles it off, which leaves exactly the winning set. A button
        // that is off settles at z -0.06, while a button that is on settles at 0.01.
        Game.Do("click gbut2", "wait 0.25");
        Assert.Equal(-0.06f, Game.Find("gbut2").transform.position.z);
        Assert.True(Game.Globals.griddone);
    }

    [Fact]
    public void DialsTurnOneToFourAndBackOnlyWhileTheColumnsAreUpAndAWrongSetLeavesTheCoffinShut()
    {
        Game.Load(2);
        Game.Do("click arrowLeft", "wait 1", "click arrowLeft", "wait 1");
        // The columns are not up yet (numbersactive false), so the dial click must unlock nothing.
        Assert.DoesNotContain("sound unlocksomething", Game.Do("click number1l"));
        // The flag is set directly instead of placing both capstones.
        Game.Globals.numbersactive = true;
        // Each click turns the dial 90 degrees about y, so four clicks bring value 1 back round to
        // 0 degrees.
        foreach (var angle in new[] { 90f, 180f, 270f, 0f })
        {
            Game.Do("click number1l", "wait 1");
            Assert.Equal(angle, Game.Find("number1l").transform.eulerAngles.y);
        }
        // A tap at a screen point off the dials must not unlock anything.
        Assert.DoesNotContain("sound unlocksomething", Game.Do("tap 10 700"));
        Game.Do("click number2l", "click number2l", "click number3l", "click number1r", "click number2r", "click number3r");
        // The dials now read 4 3 2 on the left and 2 2 2 on the right. The winning set is 4 3 2
        // and 2 1 2, so number2r is one step wrong and the coffin stays shut.
        Assert.Contains("4 3 2   2 2 2", Game.Do("click number1l", "click number1l", "click number1l"));
        Assert.False(Game.Globals.coffinopened);
    }

    [Fact]
    public void DoorStaysShutShortOfSixSpheresAndASphereButtonTakesOnlyItsOwnSphere()
    {
        Game.Load(2);
        Game.Globals.sphere2got = true;
        Game.Do("click door2move", "wait 1");
        Game.Do("hover dooropenbut");
        Assert.Equal("There is a button here but it does nothing!", Game.OverText);
        // Item 2 is sphere 2, and it is put on the button for sphere 1; the mismatch must leave
        // that slot empty and the count at 0.
        Game.Do("click isprite", "click iitem2", "click spherebut1");
        Assert.False(Game.Find("sphere4door1").activeSelf);
        Assert.Equal(0, Game.Globals.spheresdone);
        // Even with the count forced to five, the button must not open the door.
        Game.Globals.spheresdone = 5;
        Game.Do("click dooropenbut");
        Assert.False(Game.Globals.dooropened);
    }

    [Fact]
    public void ChosenItemSetsThePointerOpeningTheInventoryDropsItAndACapstoneFitsOnlyItsButton()
    {
        Game.Load(2);
        var globals = Game.Globals;
        globals.sphere1got = globals.key1got = globals.capstonegot = globals.capstone2got = true;
        var pointer = Game.Get<GUITexture>("pointer");
        Game.Do("click arrowLeft", "wait 1", "click arrowLeft", "wait 1", "click isprite", "click iitem7");
        Assert.Equal("key", pointer.texture.name);
        // Reopening the inventory drops the chosen key and restores the plain pointer.
        Game.Do("click isprite");
        Assert.Equal("pointer", pointer.texture.name);
        Game.Do("click iitem1");
        Assert.Equal("sphere", pointer.texture.name);
        // Capstone two (iitem9) does not fit button1, so it stays on the pointer unused. Capstone
        // one (iitem8) fits, is used up, and the pointer resets.
        Game.Do("click isprite", "click iitem9", "click button1");
        Assert.Equal("capstone", pointer.texture.name);
        Assert.False(globals.capstoneused);
        Game.Do("click isprite", "click iitem8", "click button1");
        Assert.True(globals.capstoneused);
        Assert.Equal("pointer", pointer.texture.name);
    }

    [Fact]
    public void CoffinViewDescribesItsKeyAndNote()
    {
        Game.Load(2);
        // The coffin is marked open so that its close view shows the key and the note.
        Game.Globals.coffinopened = true;
        Game.Do("click arrowLeft", "wait 1", "click arrowLeft", "wait 1", "click coffin", "wait 1", "hover key1");
        Assert.Equal("A golden key?", Game.OverText);
        Game.Do("hover notecollect2");
        Assert.Equal("A crusty old note!", Game.OverText);
    }
}
