/*
 * Plays level 2 through the player's commands in the same harness. Game.Do runs commands and
 * returns the log, while Game.Call logs direct calls on the level's scripts (timer, sounds, ball,
 * notes). Game.Clicks.camPOS names the camera's place: facings 1 to 4 around the room, with larger
 * numbers for close views. Eye and Turned let tests compare camera poses. Tests cover turning,
 * close views, inventory, collecting every item, each puzzle, the door, the ending, and the helper
 * scripts for timer, sound, lights and pointer.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The crypt, level 2, played through the player's commands.</summary>
public class CryptTests
{
    /// <summary>
    /// Looks the camera up again on every access rather than caching it across reloads.
    /// </summary>
    private static Transform Eye { get { return Game.Find("Main Camera").transform; } }

    private static Vector3 Turned(Vector3 angles)
    {
        // Brings each angle into 0 to 360 so that poses a full turn apart compare equal: -90 gives
        // (-90 + 360) % 360 = 270, and 450 gives 90.
        return new Vector3((angles.x % 360 + 360) % 360, (angles.y % 360 + 360) % 360, (angles.z % 360 + 360) % 360);
    }

    [Fact]
    public void ArrowsTurnBetweenTheFourFacings()
    {
        Game.Load(2);
        // Right turns go 1 → 2 → 3 → 4 → 1, adding 90 degrees of yaw each time.
        foreach (var (view, y) in new[] { (2, 90f), (3, 180f), (4, 270f), (1, 0f) })
        {
            Game.Do("click arrowRight", "wait 1");
            Assert.Equal(view, Game.Clicks.camPOS);
            Assert.Equal(y, Eye.eulerAngles.y);
        }
        // Left turns run the cycle backwards; the first one from 0 is expected to read -90, not
        // the 270 that the right turns reach.
        foreach (var (view, y) in new[] { (4, -90f), (3, 180f), (2, 90f), (1, 0f) })
        {
            Game.Do("click arrowLeft", "wait 1");
            Assert.Equal(view, Game.Clicks.camPOS);
            Assert.Equal(y, Eye.eulerAngles.y);
        }
    }

    /// <summary>
    /// Each row gives the commands to reach a facing, split on ';', the object to click, the marker
    /// object whose pose the camera must take, the close view's camPOS, and the facing to come back
    /// to. An empty turn string splits into a single empty command.
    /// </summary>
    [Theory]
    [InlineData("", "door2move", "cameraview6", 6, 1)]
    [InlineData("click arrowRight", "box1", "cameraview2", 5, 2)]
    [InlineData("click arrowRight", "corner2", "cameraview7", 7, 2)]
    [InlineData("click arrowRight", "outer", "cameraview10", 12, 2)]
    [InlineData("click arrowLeft", "corner3", "cameraview8", 8, 4)]
    [InlineData("click arrowLeft", "corner4", "cameraview9", 9, 4)]
    [InlineData("click arrowLeft", "grid", "cameraview11", 13, 4)]
    [InlineData("click arrowLeft;wait 1;click arrowLeft", "coffin", "cameraview3z", 15, 3)]
    public void CloseViewsGoThereAndArrowBackReturnsWhileClicksWaitForTheCamera(string turn, string thing, string view, int close, int facing)
    {
        Game.Load(2);
        Game.Globals.coffinopened = true;
        Game.Do(turn.Split(';'));
        Game.Do("wait 1");
        // The start pose is recorded so the return trip can be checked; the rotation is normalised
        // because the return may land on an equivalent angle.
        var position = Eye.position;
        var rotation = Turned(Eye.eulerAngles);
        // The back arrow is clicked in the same step as the close-view click, while the camera is
        // moving, so it must be ignored; the side arrows are hidden in the close view.
        Game.Do("click " + thing, "click arrowBack");
        Assert.Equal(close, Game.Clicks.camPOS);
        Assert.False(Game.Find("arrowLeft").activeSelf);
        Game.Do("wait 1");
        Assert.Equal(Game.Find(view).transform.position, Eye.position);
        Assert.Equal(Game.Find(view).transform.eulerAngles, Eye.eulerAngles);
        // Going back restores the facing, the exact start pose and both side arrows.
        Game.Do("click arrowBack", "wait 1");
        Assert.Equal(facing, Game.Clicks.camPOS);
        Assert.Equal(position, Eye.position);
        Assert.Equal(rotation, Turned(Eye.eulerAngles));
        Assert.True(Game.Find("arrowLeft").activeSelf && Game.Find("arrowRight").activeSelf);
    }

    [Fact]
    public void InventoryShowsHeldUnusedItemsAndChoosingOneSetsThePointer()
    {
        Game.Load(2);
        Game.Globals.sphere1got = true;
        Game.Globals.key1got = true;
        // The key is held but already used, so its inventory slot must stay unclickable; sphere 2
        // is not held, so its slot stays hidden.
        Game.Globals.key1used = true;
        var timer = Game.Get<GUIText>("timerText");
        Assert.False(timer.enabled);
        // The inventory slides its background down to y 0 within half a second and shows the timer
        // text only while open.
        Game.Do("click isprite", "wait 0.5");
        Assert.True(Game.Clicks.inventoryopen);
        Assert.True(timer.enabled);
        Assert.Equal(0f, Game.Find("Inventorybg").transform.position.y);
        Assert.True(Game.Get<Renderer>("iitem1").enabled);
        Assert.False(Game.Get<Renderer>("iitem2").enabled);
        Assert.False(Game.Get<Collider>("iitem7").enabled);
        // Each of the four logo and app buttons logs an open command for a web address.
        var links = Game.Do("click PSIlogo", "click appamazon", "click appgoogle", "click appyoutube");
        Assert.Equal(4, links.Count(l => l.StartsWith("open http")));
        // Choosing an item sets the pointer to it and also closes the inventory and hides the
        // timer.
        Game.Do("click iitem1");
        Assert.Equal("sphere", Game.Get<GUITexture>("pointer").texture.name);
        Assert.False(Game.Clicks.inventoryopen);
        Assert.False(timer.enabled);
        // Two quick clicks open and then close the inventory; after the slide it rests at y 1.1.
        Game.Do("click isprite", "click isprite", "wait 1");
        Assert.False(Game.Clicks.inventoryopen);
        Assert.Equal(1.1f, Game.Find("Inventorybg").transform.position.y);
    }

    [Fact]
    public void EachItemIsCollectedInItsView()
    {
        Game.Load(2);
        var globals = Game.Globals;
        // Note 3 sits at one of these four spots, picked by note3position (1 to 4) when the level
        // loads.
        var spots = new[] { new Vector3(4.2f, 0.04f, 3.3f), new Vector3(3.9f, 0.04f, -3.1f), new Vector3(-4.6f, 0.04f, -2.8f), new Vector3(-5, 0.04f, 1.5f) };
        Assert.Equal(spots[globals.note3position - 1], Game.Find("notecollect3").transform.position);
        globals.coffinopened = true;
        // The route visits every close view in turn. Each view is left with arrowBack and a wait,
        // because clicks made while the camera moves are ignored. Tallthing2 is tipped before its
        // corner's items are taken.
        Game.Do("click arrowRight", "wait 1", "click corner1", "wait 1", "click sphere3", "click sphere6", "click notecollect6", "click arrowBack", "wait 1",
            "click corner2", "wait 1", "click tallthing2", "click sphere2", "click capstone2", "click notecollect3", "click arrowBack", "wait 1",
            "click arrowLeft", "wait 1", "click door2move", "wait 1", "click notecollect4", "click arrowBack", "wait 1",
            "click arrowLeft", "wait 1", "click corner3", "wait 1", "click sphere1", "click arrowBack", "wait 1",
            "click corner4", "wait 1", "click sphere4", "click sphere5", "click capstone", "click notecollect5", "click notecollect1", "click arrowBack", "wait 1",
            "click arrowLeft", "wait 1", "click coffin", "wait 1", "click key1", "click notecollect2");
        Assert.True(globals.sphere1got && globals.sphere2got && globals.sphere3got && globals.sphere4got && globals.sphere5got && globals.sphere6got);
        Assert.True(globals.key1got && globals.capstonegot && globals.capstone2got);
        Assert.True(globals.note1got && globals.note2got && globals.note3got && globals.note4got && globals.note5got && globals.note6got);
        // GameObject.Find returns only active objects, so each collected item must be gone or
        // hidden.
        Assert.All(new[] { "sphereitem1", "sphereitem6", "key1", "notecollect1", "notecollect6", "capstone", "capstone2" }, name => Assert.Null(GameObject.Find(name)));
    }

    [Fact]
    public void ChoosingANoteSlidesInItsPanelAndClickingThePanelHidesIt()
    {
        Game.Load(2);
        Game.Globals.note2got = true;
        var note = Game.Find("notebg");
        Assert.False(note.renderer.enabled);
        // Slot 14 holds note 2. Its panel appears at z 2 and slides to z 0 within 0.2 seconds.
        Game.Do("click isprite", "click iitem14");
        Assert.True(note.renderer.enabled && note.collider.enabled);
        Assert.Equal("note2", note.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(2f, note.transform.position.z);
        Game.Do("wait 0.2");
        Assert.Equal(0f, note.transform.position.z);
        Game.Do("click notebg");
        Assert.False(note.renderer.enabled || note.collider.enabled);
    }

    [Fact]
    public void BoxIsLockedWithoutTheKeyAndOpensWithIt()
    {
        Game.Load(2);
        Game.Do("click arrowRight", "wait 1", "click box1", "wait 1");
        // Without the key, the lid only plays the locked sound.
        Assert.Contains("sound lockedbox", Game.Do("click boxlid"));
        Assert.False(Game.Globals.box1opened);
        Game.Globals.key1got = true;
        // With the key (iitem7) chosen, clicking the box opens it and uses the key up. Any
        // musicreveal variant is accepted.
        var log = Game.Do("click isprite", "click iitem7", "click box1");
        Assert.Contains("animation box1anim openBox", log);
        Assert.Contains("sound openboxsound", log);
        Assert.Contains(log, l => l.StartsWith("sound musicreveal"));
        Assert.DoesNotContain("sound lockedbox", log);
        Assert.True(Game.Globals.box1opened && Game.Globals.key1used);
    }

    [Fact]
    public void TallThingsTipWithAGongThenFreeTheirSlabsAndPotsBreak()
    {
        Game.Load(2);
        Game.Do("click arrowRight", "wait 1", "click corner2", "wait 1");
        // The slab must not move before its tall thing has tipped.
        Assert.DoesNotContain("animation slab2move2 slab2moveanim", Game.Do("click slab2move2"));
        // The gong sounds between 0.4 and 0.5 seconds after the tip starts.
        var tip = Game.Do("click tallthing2", "wait 0.4");
        Assert.Contains("animation tallthing2 t2fall", tip);
        Assert.DoesNotContain("sound gongbang", tip);
        Assert.Contains("sound gongbang", Game.Do("wait 0.1"));
        Assert.Contains("animation slab2move2 slab2moveanim", Game.Do("click slab2move2"));
        var pot = Game.Do("click potunbroken1");
        Assert.False(Game.Find("potunbroken1").activeSelf);
        Assert.Contains("animation potbreak1 breakpot", pot);
        Assert.Contains("sound breakpot", pot);
    }

    [Fact]
    public void AlignedDisksLetTheSwitchDropSphere3WhileTheCameraLooksThere()
    {
        Game.Load(2);
        var clicks = Game.Clicks;
        Game.Do("click arrowRight", "wait 1", "click inner", "wait 1");
        // The click counts come from the random start. Inner moves forward to 1: from 3 that is (5
        // - 3) % 4 = 2 clicks. Middle moves back to 3: from 1 that is 2 clicks (1 → 4 → 3). Outer
        // moves forward to 4: from 1 that is (8 - 1) % 4 = 3 clicks.
        var turns = new[] { ("inner", (5 - clicks.diskinnerpos) % 4), ("middle", (clicks.diskmiddlepos + 1) % 4), ("outer", (8 - clicks.diskouterpos) % 4) };
        foreach (var (disk, times) in turns)
        {
            for (int i = 0; i < times; i++)
            {
                // A wait follows each click because clicks are ignored while a disk turns.
                Game.Do("click " + disk, "wait 1");
            }
        }
        Assert.True(clicks.disksaligned);
        LeverDropsTheBallWhileTheCameraLooksThereAndBack("switch1", "sphere3");
        Assert.True(Game.Globals.switch1done);
        // Once the switch has fired, the disks must stay put: inner remains at 1.
        Game.Do("click inner");
        Assert.Equal(1, clicks.diskinnerpos);
    }

    [Fact]
    public void GridPatternThenTheSwitchDropsSphere5WhileTheCameraLooksThere()
    {
        Game.Load(2);
        Game.Do("click arrowLeft", "wait 1", "click grid", "wait 1");
        // This is the winning button set. After the 0.25-second settle, a pressed button rests at
        // z 0.01.
        foreach (var button in new[] { 1, 4, 6, 7, 10, 11, 13, 16 })
        {
            Game.Do("click gbut" + button);
        }
        Game.Do("wait 0.25");
        Assert.Equal(0.01f, Game.Find("gbut16").transform.position.z);
        Assert.True(Game.Globals.griddone);
        LeverDropsTheBallWhileTheCameraLooksThereAndBack("switch2", "sphere5");
        Assert.True(Game.Globals.switch2done);
    }

    /// <summary>
    /// The lever fires its switchon animation and the camera turns away. By 2 seconds the ball lies
    /// on the floor at y 0, and by 6 seconds the camera faces exactly as before.
    /// </summary>
    private static void LeverDropsTheBallWhileTheCameraLooksThereAndBack(string lever, string ball)
    {
        var facing = Eye.eulerAngles;
        Assert.Contains("animation " + lever + " switchon", Game.Do("click switchback"));
        Game.Do("wait 2");
        Assert.NotEqual(facing, Eye.eulerAngles);
        Assert.Equal(0f, Game.Find(ball).transform.position.y);
        Game.Do("wait 4");
        Assert.Equal(facing, Eye.eulerAngles);
    }

    [Fact]
    public void BothCapstonesRaiseTheColumnsAndOpenTheNumberPuzzle()
    {
        Game.Load(2);
        var globals = Game.Globals;
        globals.capstonegot = true;
        globals.capstone2got = true;
        // Capstone one (iitem8) replaces button1 with the capstone shown on it; a single capstone
        // leaves the numbers inactive.
        Game.Do("click arrowLeft", "wait 1", "click arrowLeft", "wait 1", "click isprite", "click iitem8", "click button1");
        Assert.Null(Game.Find("button1"));
        Assert.True(Game.Find("capstone4but1").activeSelf);
        Assert.False(globals.numbersactive);
        // The second capstone lowers both columns to y -1.2 within 2 seconds and turns the dials
        // on.
        Game.Do("click isprite", "click iitem9", "click button2", "wait 2");
        Assert.True(globals.capstonesdone && globals.numbersactive);
        Assert.Equal(-1.2f, Game.Find("numbersleft").transform.position.y);
        Assert.Equal(-1.2f, Game.Find("numbersright").transform.position.y);
    }

    [Fact]
    public void NumberCombinationOpensTheCoffin()
    {
        Game.Load(2);
        Game.Globals.numbersactive = true;
        Game.Do("click arrowLeft", "wait 1", "click arrowLeft", "wait 1");
        var at = Eye.position;
        // Traced from all dials at 1, these clicks give left 4 3 2 and right 2 1 2; number2r is
        // never touched.
        var log = Game.Do("click number1l", "click number1l", "click number1l", "click number2l", "click number2l", "click number3l", "click number1r", "click number3r");
        Assert.Contains("sound opencoffin", log);
        Assert.Contains("particles coffindust", log);
        Assert.True(Game.Globals.coffinopened);
        Assert.True(Game.Find("coffindust").activeSelf);
        // The camera moves 3 units back along z within the first second and returns by the second.
        // Comparisons use 3 decimal places.
        Game.Do("wait 1");
        Assert.Equal(at.z - 3, Eye.position.z, 3);
        Game.Do("wait 1");
        Assert.Equal(at.z, Eye.position.z, 3);
        Assert.Equal(-4f, Game.Find("coffinfront").transform.position.y);
        // Two seconds later the columns drop further to -3.6 and number3r keeps its 90 degrees,
        // which is value 2.
        Game.Do("wait 2");
        Assert.Equal(-3.6f, Game.Find("numbersleft").transform.position.y);
        Assert.Equal(90f, Game.Find("number3r").transform.eulerAngles.y);
    }

    [Fact]
    public void SixSpheresInTheDoorThenItsButtonOpensItToTheEndTune()
    {
        Game.Load(2);
        var globals = Game.Globals;
        // All six spheres are marked held. Each one is placed on the button with its own number
        // and must appear in the door.
        globals.sphere1got = globals.sphere2got = globals.sphere3got = globals.sphere4got = globals.sphere5got = globals.sphere6got = true;
        Game.Do("click door2move", "wait 1");
        for (int i = 1; i <= 6; i++)
        {
            Game.Do("click isprite", "click iitem" + i, "click spherebut" + i);
            Assert.True(Game.Find("sphere4door" + i).activeSelf);
        }
        Assert.Equal(6, globals.spheresdone);
        // The 40-second wait covers the door's rise and the end tune. By its end the source is
        // still playing and the forward arrow is shown.
        var log = Game.Do("click dooropenbut", "wait 40");
        Assert.Contains("animation door2move doorrise", log);
        Assert.Contains("sound endtune", log);
        Assert.True(globals.dooropened);
        Assert.True(Game.Get<AudioSource>("ClickManager").isPlaying);
        Assert.True(Game.Find("arrowForward").activeSelf);
    }

    [Fact]
    public void EndingClimbsOutStopsTheTimerShowsTheGameOverAndRestarts()
    {
        Game.Load(2);
        // The sphere count is set to six directly, so the door opens without placing any spheres.
        Game.Globals.spheresdone = 6;
        // Stepping forward reaches camPOS 10 and hides the whole HUD.
        Game.Do("click door2move", "wait 1", "click dooropenbut", "click arrowForward", "wait 1");
        Assert.Equal(10, Game.Clicks.camPOS);
        Assert.All(new[] { "isprite", "Inventorybg", "topbar", "overText", "timerText" }, name => Assert.False(Game.Find(name).activeSelf));
        // The second step forward and a 4-second wait put out both flames and start the dust
        // storm.
        Game.Do("click arrowForward", "wait 4");
        Assert.False(Game.Find("Flame1").activeSelf || Game.Find("Flame2").activeSelf);
        Assert.True(Game.Find("DustStorm").activeSelf);
        var timer = Game.Get<timerScript>("ClickManager");
        // The end click opens the top doors, shows the timer's text as the final time and stops
        // the timer. After 2 seconds, a tap near the top of the screen loads level 0 and logs
        // nothing else.
        var log = Game.Do("click ENDSTUFF");
        Assert.Contains("animation topdoors opendoors", log);
        Assert.Contains("text gameoverstuff: " + timer.textTime, log);
        Assert.False(timer.timeron);
        Game.Do("wait 2");
        Assert.Single(Game.Do("tap 640 50"), "load level 0");
    }

    [Fact]
    public void HoverTextDescribesWhatTheMouseIsOverByViewAndState()
    {
        Game.Load(2);
        Assert.Equal("You awake in a crypt!", Game.OverText);
        Game.Do("hover door2move");
        Assert.Equal("Look closer at the big door?", Game.OverText);
        Game.Do("hover floor");
        Assert.Equal("The floor.", Game.OverText);
        Game.Do("hover arrowRight");
        Assert.Equal("Click to turn right.", Game.OverText);
        Game.Do("hover isprite");
        Assert.Equal("Click to open inventory.", Game.OverText);
        Game.Do("click arrowRight", "wait 1", "click box1", "wait 1", "hover boxlid");
        Assert.Equal("This box is locked!", Game.OverText);
        Game.Globals.box1opened = true;
        Game.Do("hover box1");
        Assert.Equal("The box is already open!", Game.OverText);
    }

    [Fact]
    public void PointerFollowsTheMouseHidesWhileTheCameraMovesAndHidesTheCursor()
    {
        // The cursor is shown first, so the later check proves the level hides it itself.
        Screen.showCursor = true;
        Game.Load(2);
        var pointer = Game.Find("pointer");
        // The tap (256, 72) on the 1280×720 screen set at awake gives the viewport point
        // (256/1280, 72/720) = (0.2, 0.1).
        Game.Do("tap 256 72");
        Assert.False(Screen.showCursor);
        Assert.Equal(new Vector3(0.2f, 0.1f, 0), pointer.transform.position);
        // The pointer is hidden while the camera turns and comes back centred at (0.5, 0.5).
        Game.Do("click arrowRight");
        Assert.False(pointer.activeSelf);
        Game.Do("wait 1");
        Assert.True(pointer.activeSelf);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0), pointer.transform.position);
    }

    [Fact]
    public void TimerShowsMinutesAndSecondsLeavesPausesOutAndStops()
    {
        Game.Load(2);
        var timer = Game.Get<timerScript>("ClickManager");
        // After 65.5 seconds the timer shows whole minutes and seconds as mm:ss, so it reads
        // 01:05.
        Game.Do("wait 65.5");
        Assert.Equal("01:05", timer.textTime);
        // Ten paused seconds are not counted, and after resuming one more second gives 01:06.
        // Stopping freezes the text, and the game-over label repeats it.
        timer.pauseTimer();
        Game.Do("wait 10");
        Assert.Equal("01:05", timer.textTime);
        timer.unpauseTimer();
        Game.Do("wait 1");
        Assert.Equal("01:06", timer.textTime);
        timer.stopTimer();
        Game.Do("wait 2");
        Assert.Equal("01:06", timer.textTime);
        Assert.Equal("01:06", Game.Get<GUIText>("gameoverstuff").text);
    }

    [Fact]
    public void SoundsRollAnAmbientEveryTenSecondsAndPlayMusicOnlyWhileTheSourceIsFree()
    {
        Game.Load(2);
        var sounds = Game.Get<audiomanager>("ClickManager");
        var source = Game.Get<AudioSource>("ClickManager");
        // -1 is outside the roll's range, so any value in 0 to 19 proves a roll happened after 10
        // seconds. Only rolls 1 to 6 play an ambient sound.
        sounds.randomAmbient = -1;
        var rolled = Game.Do("wait 10");
        Assert.InRange(sounds.randomAmbient, 0, 19);
        Assert.Equal(sounds.randomAmbient >= 1 && sounds.randomAmbient <= 6, rolled.Contains("sound randomAmbient" + sounds.randomAmbient));
        // The effect sounds always play, one after the other.
        Assert.Equal(new[] { "sound bang1", "sound gongbang" }, Game.Call(() => { sounds.playBang1(); sounds.playGongbang(); }));
        // The second music cue is dropped because the source is still busy with the first; the
        // volume is 0.7.
        Assert.Equal(new[] { "sound musicreveal1" }, Game.Call(() => { sounds.playMusicreveal1(); sounds.playMusicreveal2(); }));
        Assert.Equal(0.7f, source.volume);
        // After 31 seconds the source is free. The end tune then plays, the third cue is dropped,
        // and 60 seconds later the source is playing with loop set.
        Game.Do("wait 31");
        Assert.False(source.isPlaying);
        Assert.Equal(new[] { "sound endtune" }, Game.Call(() => { sounds.playEndtune(); sounds.playMusicreveal3(); }));
        Game.Do("wait 60");
        Assert.True(source.isPlaying && source.loop);
    }

    [Fact]
    public void BallHangsUntilGravityIsTurnedOnThenFallsAndBangs()
    {
        Game.Load(2);
        var ball = Game.Find("sphere3");
        // The ball hangs at y 3 until turnGravityon is called. It is mid-fall after 0.5 seconds
        // and on the floor by 1.5 seconds, with exactly one stonebang logged.
        Game.Do("wait 1");
        Assert.Equal(3f, ball.transform.position.y);
        ball.GetComponent<ballcollide>().turnGravityon();
        var log = Game.Do("wait 0.5");
        Assert.InRange(ball.transform.position.y, 0.1f, 2.9f);
        log = log.Concat(Game.Do("wait 1")).ToArray();
        Assert.Equal(0f, ball.transform.position.y);
        Assert.Single(log, "sound stonebang");
    }

    [Fact]
    public void FlameLightsFlickerShiftColourAndRangeAndPulse()
    {
        Game.Load(2);
        var flicker = Game.Get<Light>("Flame1");
        var pulse = Game.Get<Light>("Flame2");
        // This climbs from 0 to length and back down. With length 1, t = 0.35 gives 0.35 and t =
        // 1.4 gives 1 - |1.4 - 1| = 0.6.
        Func<double, double, double> pingPong = (t, length) => length - Math.Abs(t % (2 * length) - length);
        for (int i = 0; i < 4; i++)
        {
            Game.Do("wait 0.35");
            double t = Time.time;
            // Flame1 keeps its intensity in 0.25 to 0.5, trades red for blue as the ping-pong
            // rises, and sets its range as 10 × (0.5 to 1), that is 5 to 10, on a 6-second cycle.
            // Flame2's intensity follows 0.5 + 0.5·cos(2πt), a one-second pulse between 0 and 1.
            Assert.InRange(flicker.intensity, 0.25f, 0.5f);
            Assert.Equal(pingPong(t, 1), flicker.color.b, 0.001);
            Assert.Equal(1 - pingPong(t, 1), flicker.color.r, 0.001);
            Assert.Equal(10 * (pingPong(t, 3) / 3 * 0.5 + 0.5), flicker.range, 0.001);
            Assert.Equal(0.5 + 0.5 * Math.Cos(t * 2 * Math.PI), pulse.intensity, 0.001);
        }
    }

    [Fact]
    public void AtAwakeTheCryptSetsItsFontSizesAndA1280x720FullScreen()
    {
        // The test starts from a windowed 1024×768 screen so that the level's awake code has to
        // change it.
        Screen.SetResolution(1024, 768, false);
        Game.Load(2);
        Assert.Equal(24, Game.Get<GUIText>("overText").fontSize);
        Assert.Equal(30, Game.Get<GUIText>("timerText").fontSize);
        Assert.Equal(1280, Screen.width);
        Assert.Equal(720, Screen.height);
        Assert.True(Screen.fullScreen);
    }

    [Fact]
    public void SphereAnimationEventsPlayTheBangAndTheInventorySound()
    {
        Game.Load(2);
        var sphere = Game.Find("sphere5");
        // These are the sphere's animation event names. Each one logs a debug line before its
        // sound.
        var log = Game.Call(() => { sphere.SendMessage("playbangSound"); sphere.SendMessage("playupsound"); });
        Assert.Equal(new[] { "PLAY BANG SOUND", "sound bang1", "PLAY INV SOUND", "sound invopen" }, log);
    }

    [Fact]
    public void BackpuzzleLogsTheNameClickedAtTheGridOnly()
    {
        Game.Load(2);
        // With the gridpuzzle component off, a wall click in the start view logs nothing, while at
        // the grid view the clicked name is logged.
        Game.Get<gridpuzzle>("grid").enabled = false;
        Assert.DoesNotContain("wall1", Game.Do("click wall1"));
        Game.Do("click arrowLeft", "wait 1", "click grid", "wait 1");
        Assert.Contains("wall4", Game.Do("click wall4"));
    }

    [Fact]
    public void ShowNotenumberLogsNotesOneAndTwoAndIgnoresOthers()
    {
        // Called statically with no level loaded: notes 1 and 2 log a line, and note 3 logs
        // nothing.
        var log = Game.Call(() => { noteset.showNotenumber(1); noteset.showNotenumber(2); noteset.showNotenumber(3); });
        Assert.Equal(new[] { "NOTE 1 WORKED", "NOTE 2 WORKED" }, log);
    }
}
