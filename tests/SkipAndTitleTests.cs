/*
 * Tests for levels 0 and 1 that load a level with Game.Load, play input and waits with Game.Do,
 * then check the printed lines it returns and the scene objects' state. Each test calls Game.Load
 * first, which replaces the shared log, so lines printed by an earlier test cannot leak into the
 * next one's results.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Levels 0 and 1: the skip screen and the title.</summary>
public class SkipAndTitleTests
{
    [Fact]
    public void AdStripAlongTheBottomLoadsTheTitleOnce()
    {
        Game.Load(0);
        Assert.DoesNotContain("load level 1", Game.Do("tap 512 500"));
        // Two taps on the strip must print the load only once, so repeated taps cannot queue the
        // title twice.
        var log = Game.Do("tap 512 50", "tap 512 50");
        Assert.Single(log, "load level 1");
    }

    [Fact]
    public void SkipTextShowsAfterFiveSecondsThenItsBandLoadsTheTitleOnce()
    {
        Game.Load(0);
        var text = Game.Get<GUIText>("skip");
        Assert.False(text.enabled);
        // 4.9 seconds is just under the five-second mark, so the text is still hidden and its band
        // at y 300 ignores the tap.
        Assert.DoesNotContain("load level 1", Game.Do("wait 4.9", "tap 512 300"));
        Assert.False(text.enabled);
        // This brings the total wait to 5.1 seconds, past the mark, so the text shows and prints
        // its line.
        var shown = Game.Do("wait 0.2");
        Assert.True(text.enabled);
        Assert.Contains("text skip: skip", shown);
        Assert.Single(Game.Do("tap 512 300", "tap 512 300"), "load level 1");
    }

    [Fact]
    public void TitleFadesTheMusicUpAndWorksItsButtons()
    {
        Game.Load(1);
        var music = Game.Get<titlestuff>("title").TITLEMUSIC;
        Game.Do("wait 2");
        // Two seconds into the fade the volume is strictly between silent and full, and after four
        // it reaches full.
        Assert.InRange(music.volume, 0.01f, 0.99f);
        Game.Do("wait 2");
        Assert.Equal(1f, music.volume);

        var credits = Game.Find("creditsbg");
        Assert.False(credits.activeSelf);
        Game.Do("click buttoncredits");
        Assert.True(credits.activeSelf);
        Game.Do("click creditsbg");
        Assert.False(credits.activeSelf);

        var links = Game.Do("click buttonpsi", "click buttonamazon", "click buttongoogle", "click buttonwalkthrough");
        Assert.Equal(4, links.Count(l => l.StartsWith("open http")));
        // A tap away from the link buttons must open no link.
        Assert.DoesNotContain(Game.Do("tap 10 700"), l => l.StartsWith("open http"));

        var eye = Camera.main;
        Assert.Single(Game.Do("click buttonstart"), "load level 2");
        Assert.False(eye.enabled);
        // The ClickManager object is expected to still exist after the load into level 2.
        Assert.NotNull(Game.Find("ClickManager"));
    }

    [Fact]
    public void CameraStartsBlackFadesInAndCanFadeOut()
    {
        Game.Load(1);
        var fade = Game.Get<GUITexture>("CameraFade");
        Assert.Equal(1f, fade.color.a);
        Game.Do("wait 1");
        Assert.Equal(0f, fade.color.a);
        Game.Get<camera>("Main Camera").cameraFadeout(1, 1);
        Game.Do("wait 1");
        Assert.Equal(1f, fade.color.a);
    }

    [Fact]
    public void RotatorTurnsFiftyDegreesASecondAboutZ()
    {
        Game.Load(1);
        var logo = Game.Find("titlelogo").transform;
        float z = logo.eulerAngles.z;
        Game.Do("wait 2");
        // Fifty degrees a second for two seconds adds 100 degrees about z, checked to two
        // decimals, while x stays at zero.
        Assert.Equal(z + 100, logo.eulerAngles.z, 2);
        Assert.Equal(0f, logo.eulerAngles.x);
    }

    [Fact]
    public void LightmovetestPulsesOverItsFlicker()
    {
        Game.Load(1);
        var lamp = Game.Get<Light>("titlelight");
        for (int i = 0; i < 3; i++)
        {
            Game.Do("wait 0.2");
            // With pulsing on, the intensity follows a one-second cosine between 0 and 1.
            Assert.Equal(0.5 + 0.5 * Math.Cos(Time.time * 2 * Math.PI), lamp.intensity, 0.001);
        }
        Game.Get<lightmovetest>("titlelight").pulseLight = false;
        var seen = Enumerable.Range(0, 30).Select(i => { Game.Do("wait 0.1"); return lamp.intensity; }).ToList();
        // With pulsing off, all 30 samples stay within 0.25 to 0.5, and more than ten distinct
        // values show the flicker still varies.
        Assert.All(seen, x => Assert.InRange(x, 0.25f, 0.5f));
        Assert.True(seen.Distinct().Count() > 10);
    }
}
