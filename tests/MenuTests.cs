/*
 * Drives the menu scenes through the test host: each test starts a scene by index, clicks GUI
 * styles or presses keys, steps frames, then checks the loaded level, PlayerPrefs strings, audio
 * volume and the text the host printed. Settings that must outlive a scene reload are checked
 * through PlayerPrefs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    // The loading screen draws its frames in turn, then opens level selection.
    [Fact]
    public void LoadingScreenShowsItsFramesInTurnThenOpensLevelSelection()
    {
        Game.Start(0);
        // The first frame must draw exactly one texture, since Single throws otherwise; its name
        // seeds the list of distinct frames.
        var shown = new List<string> { GUI.Drawn.Single().Name };
        // The 500-frame cap ends the loop if scene 0 never moves on, so the test fails instead of
        // hanging.
        while (Application.loadedLevel == 0 && Engine.frame < 500)
        {
            Engine.Frame();
            // A name is recorded only when the first drawn texture changes, so a frame held over
            // several updates counts once; the expected list is LoadTex1 through LoadTex9.
            if (GUI.Drawn.Count > 0 && GUI.Drawn[0].Name != shown.Last()) shown.Add(GUI.Drawn[0].Name);
        }
        Assert.Equal(Enumerable.Range(1, 9).Select(i => "LoadTex" + i), shown);
        Assert.Equal(2, Application.loadedLevel);
    }

    // The scene of loadingscene loads "LEVEL1FINAL" by name.
    [Fact]
    public void LoadingSceneLoadsLevelOne()
    {
        Game.Start(8);
        Engine.Frame();
        Assert.Equal(3, Application.loadedLevel);
    }

    // The main menu's buttons, settings page and quit dialog.
    [Fact]
    public void MainMenuOpensLevelsAddressesSettingsAndQuit()
    {
        Game.Start(1);
        Assert.Contains("analytics: screen Main menu", Game.Printed);
        Game.Click("style6");
        Game.Click("style5");
        Assert.Contains(Game.Printed, p => p.StartsWith("open https://play.google.com/store/apps/developer"));
        Assert.Contains(Game.Printed, p => p.StartsWith("open https://www.facebook.com/sharer"));
        Assert.Contains(Game.Printed, p => p.StartsWith("analytics: event") && p.Contains("Share Button"));

        Game.Click("style7");
        Assert.True(Menu.settingbool);
        Game.Click("style22");
        Engine.Frame();
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal(0, AudioListener.volume);
        Game.Click("style11");
        Assert.False(Menu.settingbool);

        // Reloading scene 1 shows the music setting is read back from PlayerPrefs rather than held
        // only in memory.
        Engine.LoadScene(1);
        Engine.Run(0.1f);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal(0, AudioListener.volume);

        // Escape opens the quit dialog; style18 declines and leaves isQuit false, while a second
        // Escape then style17 sets Engine.quit.
        Game.Key(KeyCode.Escape);
        Game.Click("style18");
        Assert.False(Game.Find<Menu>("Menu").isQuit);
        Game.Key(KeyCode.Escape);
        Game.Click("style17");
        Assert.True(Engine.quit);

        Game.Start(1);
        Game.Click("style4");
        Assert.Equal(2, Application.loadedLevel);
    }

    // Each settings toggle writes the opposite of the stored value, and a missing value reads as on.
    [Fact]
    public void SettingsTogglesWriteTheOppositeValue()
    {
        Game.Start(1);
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Game.Click("style7");
        // The sound toggle is found as the last button drawn on the settings page; clicking one
        // pixel inside its corner, scaled to screen fractions, hits it without naming its style.
        var sound = GUI.Drawn.Last(d => d.Kind == "button").Rect;
        Engine.Click((sound.x + 1) / Screen.width, (sound.y + 1) / Screen.height);
        Engine.Frame();
        // Only SoundOn flips here; MusicOn keeps its default of on.
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Engine.Click((sound.x + 1) / Screen.width, (sound.y + 1) / Screen.height);
        Engine.Frame();
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
    }

    // The pages of level selection, locked until the level before is cleared.
    [Fact]
    public void LevelSelectionPagesAreLockedUntilTheLevelBeforeIsCleared()
    {
        Game.Start(2);
        Game.Click("style8");
        Engine.Frame();
        Assert.True(Game.Drew("uLevel2_lock"));
        Assert.False(Game.Drew("style9"));
        // With level 2 locked no style9 play button is drawn; after style10, style9 loads scene 3.
        Game.Click("style10");
        Engine.Frame();
        Game.Click("style9");
        Assert.Equal(3, Application.loadedLevel);

        Game.Start(2);
        // With level2cleared set, paging forward twice shows level 3 unlocked, and its play button
        // loads scene 5.
        PlayerPrefs.SetString("level2cleared", "true");
        Game.Click("style8");
        Game.Click("style8");
        Engine.Frame();
        Assert.True(Game.Drew("uLevel3"));
        Game.Click("style9");
        Assert.Equal(5, Application.loadedLevel);

        Game.Start(2);
        Game.Click("style11");
        Assert.Equal(1, Application.loadedLevel);
    }
}
