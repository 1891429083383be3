/*
 * Runs the console player in-process: each test loads a scene with Player.Load, feeds typed
 * commands through Player.Run, and checks the text those frames print, which is captured by
 * sending Console output to a StringWriter. Engine state, the tween list and prefs are static, so
 * each test loads its scene first and resets Application.quit where it sets it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine state is static, so every job's test stays in this one class, which xunit runs one test at a time.
public class GameTests
{
    const string store = "https://play.google.com/store/apps/developer?id=IXRODOR";
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xunit builds a new instance for each test, so each test captures into a fresh writer.
    /// </summary>
    public GameTests () => Console.SetOut(output);

    // What the player prints for these typed commands.
    string Run (params string[] commands)
    {
        // Only the text printed after this offset is returned, because the writer keeps everything
        // printed during this test.
        int from = output.ToString().Length;
        foreach (var command in commands)
            Player.Run(command);
        return output.ToString().Substring(from);
    }

    string OpenMenu ()
    {
        Player.Load(0);
        // wait 3 runs ceil(3*30-0.001) = 90 frames, past the 2.7 s at which the first test finds
        // the last button in place, so taps land on settled buttons.
        return Run("wait 3");
    }

    [Fact]
    public void MenuSavesPrefsShowsTheIndicatorAndSlidesTheButtonsInOneAfterAnother ()
    {
        PlayerPrefs.SetInt("TotalCash", 7);
        PlayerPrefs.SetInt("CurrentWeapon", 3);
        Player.Load(0);
        Assert.EndsWith("[indicator] on\n", output.ToString());
        // wait 1.2 is 36 frames, and the x values asserted below show the buttons partway through
        // their slide at that point.
        var early = Run("wait 1.2");
        Assert.Contains("button texPlay (0,156,", early);
        Assert.Contains("button texHelp (-88.9,240,", early);
        Assert.Contains("button texApp (-800,403.2,", early);
        Assert.DoesNotContain("[indicator] off", early);
        var late = Run("wait 1.5");
        Assert.StartsWith("[indicator] off", late);
        Assert.Contains("button texApp (0,403.2,", late);
        var saved = File.ReadAllLines("PlayerPrefs.txt");
        // The lines are sorted because Save writes the prefs in dictionary order.
        Assert.Equal(new[] { "CurrentWeapon=1", "Map2Status=0", "TotalCash=7", "Weapon2Status=0" }, saved.Order());
    }

    [Fact]
    public void PlayLoadsTheLevelSelect ()
    {
        OpenMenu();
        Assert.StartsWith("yahoo\n[scene] 1\n", Run("tap 100 190"));
    }

    [Fact]
    public void HelpShowsOverTheMenuAndAnyTapReloadsTheMenu ()
    {
        OpenMenu();
        var help = Run("tap 100 280");
        Assert.Contains("texture helpscreen (40,24,720,432)", help);
        Assert.DoesNotContain("[scene]", help);
        Assert.StartsWith("[scene] 0", Run("tap 700 20"));
    }

    [Fact]
    public void ShareMailsTheStoreAddress ()
    {
        OpenMenu();
        Assert.Matches(@"^\[url\] mailto:\?subject=\S+&body=\S*" + Uri.EscapeDataString(store), Run("tap 100 360"));
    }

    [Fact]
    public void MoreAppsOpensTheStore ()
    {
        OpenMenu();
        Assert.StartsWith("[url] " + store + "\n", Run("tap 100 440"));
    }

    [Fact]
    public void BackKeyOnTheMenuAsksAndThenQuits ()
    {
        Player.Load(0);
        Assert.DoesNotContain("[quit]", Run("key Escape"));
        Assert.StartsWith("[quit]", Run("key Escape"));
        Assert.True(Application.quit);
        // This is reset because the player's command loop and frame loop both stop while quit is
        // true.
        Application.quit = false;
    }

    [Fact]
    public void LevelSelectButtonsLoadTheirScenesWithSoundAndIndicator ()
    {
        // Each tuple holds the tap x, the tap y and the scene number that button should load.
        var buttons = new[] { (150, 150, 2), (250, 300, 3), (350, 150, 4), (500, 300, 5), (600, 150, 6), (700, 300, 0) };
        foreach (var (x, y, scene) in buttons)
        {
            Player.Load(1);
            Assert.StartsWith($"[sound] btnpress\n[indicator] on\n[scene] {scene}\n", Run($"tap {x} {y}"));
        }
        Player.Load(1);
        Assert.StartsWith("[scene] 0", Run("key Escape"));
    }

    [Fact]
    public void LevelCountsTheDollarsTheRayHitsAndOnlyLogsOtherObjects ()
    {
        Player.Load(2);
        // wait 0.2 is six frames.
        var level = Run("wait 0.2");
        Assert.Equal(3, level.Split('\n').Count(line => line == "RayCasted With: Dollar model"));
        Assert.Contains("RayCasted With: Wall", level);
        Assert.EndsWith("  texture texDollar (340,4.8,40,38.4)\n  label \"3/138\" (380,9.6,120,48)\n", level);
    }
}
