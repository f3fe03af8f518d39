using System.Linq;
using UnityEngine;
using Xunit;

// Scene 4, the level 2 escort, as the host builds it.
public class LevelTwoTests
{
    // The spotter runs waypoint to waypoint, each group's patroller gives way to its
    // attacker, and once that enemy is gone it runs on; after the last the level passes.
    [Fact]
    public void EscortRunsThroughAllSixGroupsToTheLastWaypoint()
    {
        Game.Start(4);
        var spotter = Game.Find("Spotter");
        for (int group = 1; group <= 6; group++)
        {
            var attacker = Game.Attacker(group);
            Assert.False(attacker.enabled);
            Game.RunUntil(() => PlayerPrefs.GetInt("target" + group) == 1);
            Engine.Frame();
            Assert.True(attacker.enabled);
            Assert.False(attacker.GetComponent<patrolEnemy1>().enabled);
            attacker.enemyHealth = 0;
            Game.RunUntil(() => attacker == null);
        }
        Game.RunUntil(() => Spotter1.pass);
        Assert.Equal(Game.Find("target7").transform.position.z, spotter.transform.position.z, 0);
        Assert.Equal("true", PlayerPrefs.GetString("level2cleared"));
        Assert.Equal(6, kills.countt);
        Assert.True(Spotter1.playerHealth > 0);
    }

    // The spotter waits at a waypoint for as long as the group's enemy exists.
    [Fact]
    public void SpotterWaitsWhileTheGroupsEnemyExists()
    {
        Game.Start(4);
        Game.RunUntil(() => PlayerPrefs.GetInt("target1") == 1);
        Engine.Frame();
        var at = Game.Find("Spotter").transform.position;
        Engine.Run(5);
        Assert.Equal(at, Game.Find("Spotter").transform.position);
        Assert.Equal(0, PlayerPrefs.GetInt("target2"));
    }

    // An attacker's hits take 2 a frame from the spotter's health and shrink the bar;
    // not while "dont_reduce_health" is set; its death counts one kill.
    [Fact]
    public void PatrolEnemyHitsLowerTheHealthAndItsDeathCounts()
    {
        Game.Start(4);
        Game.RunUntil(() => Game.Attacker(1).enabled);
        Engine.Frame();
        int bar = GUI.Drawn.Count(d => d.Name == "clockFG");
        float health = Spotter1.playerHealth;
        Engine.Run(1);
        Assert.Equal(health - 100, Spotter1.playerHealth);
        Assert.True(GUI.Drawn.Count(d => d.Name == "clockFG") < bar);

        PlayerPrefs.SetInt("dont_reduce_health", 1);
        Engine.Run(1);
        Assert.Equal(health - 100, Spotter1.playerHealth);

        Game.Attacker(1).enemyHealth = 0;
        Engine.Run(0.5f);
        Assert.Equal(1, kills.countt);
    }

    // A patrol enemy attacks only when its own waypoint flag is set.
    [Fact]
    public void PatrolEnemyAttacksOnlyOnItsOwnWaypointFlag()
    {
        Game.Start(4);
        Game.Attacker(2).enabled = true;
        PlayerPrefs.SetInt("target1", 1);
        Engine.Run(1);
        Assert.Equal(1000, Spotter1.playerHealth);
        PlayerPrefs.SetInt("target2", 1);
        Engine.Run(1);
        Assert.True(Spotter1.playerHealth < 1000);
    }

    // On scene 6 each shot of the patrol enemy takes 5 + 5 from Spotter12's health; once it is
    // gone the level fails.
    [Fact]
    public void OnLevelFourTheShotsHitSpotter12UntilTheLevelFails()
    {
        Game.Start(6);
        Assert.Equal(1000, Spotter12.playerHealth);
        Spotter12.playerHealth = 100;
        PlayerPrefs.SetInt("target1", 1);
        Engine.Run(1);
        Assert.Equal(90, Spotter12.playerHealth);
        Game.RunUntil(() => Game.Drew("GameOver"));
        Assert.Equal(0, Time.timeScale);
    }

    // On scene 6, level 4 passes on no other flag than its enemies being gone.
    [Fact]
    public void LevelFourPassesOnlyOnceItsEnemyIsGone()
    {
        Game.Start(6);
        Spotter.pass = true;
        Engine.Frame();
        Assert.False(Game.Drew("LeveLCompleteTex"));
        Game.Attacker(1).enemyHealth = 0;
        Game.RunUntil(() => Game.Drew("LeveLCompleteTex"));
        Assert.Equal("true", PlayerPrefs.GetString("level4cleared"));
    }

    // The LevelComplete1 panel: "LevelClear" saved, Next (or N) opens 5, Restart 4, Menu 0.
    [Fact]
    public void LevelCompletePanelOffersNextRestartAndMenu()
    {
        Game.Start(4);
        Spotter1.pass = true;
        Engine.Frame();
        Assert.True(Game.Drew("LeveLCompleteTex"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelClear"));
        Game.Key(KeyCode.N);
        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);

        foreach (var (button, scene) in new[] { ("style16", 4), ("style15", 0) })
        {
            Game.Start(4);
            Spotter1.pass = true;
            Engine.Frame();
            Game.Click(button);
            Assert.Equal(scene, Application.loadedLevel);
            Assert.Equal(1, Time.timeScale);
        }
    }

    // On level 2, the spotter's pause button shows while playing; pausing opens the dialog,
    // whose Resume clears the spotter's pause too.
    [Fact]
    public void LevelTwoPausesThroughTheSpotterAndResumes()
    {
        Game.Start(4);
        Assert.True(Game.Drew("style0"));
        Game.Key(KeyCode.Escape);
        Assert.True(Spotter1.isPause);
        Assert.Equal(0, Time.timeScale);
        Engine.Frame();
        Assert.False(Game.Drew("style0"));
        Game.Click("style13");
        Assert.False(Spotter1.isPause);
        Assert.Equal(1, Time.timeScale);
    }

    // Level 3's pass flag, left from a level 3 played before, does not open level 2 complete.
    [Fact]
    public void LevelTwoDoesNotOpenCompleteAfterLevelThreePassed()
    {
        lookk.pass_level3 = true;
        Game.Start(4);
        Engine.Frame();
        Assert.False(Game.Drew("LeveLCompleteTex"));
        Assert.Equal(1, Time.timeScale);
    }

    // Left alone, the attacker kills the spotter; the game-over dialog stops time; Restart
    // reloads the level with full health.
    [Fact]
    public void GameOverWhenTheSpotterDiesAndRestartReloads()
    {
        Game.Start(4);
        Game.RunUntil(() => Spotter1.isGameOver);
        Engine.Frame();
        Assert.True(Game.Find("Spotter").animation.IsPlaying("Dead_2"));
        Assert.True(Game.Drew("GameOver"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
        Game.Click("style16");
        Assert.Equal(4, Application.loadedLevel);
        Engine.Frame();
        Assert.Equal(1000, Spotter1.playerHealth);
        Assert.False(Spotter1.isGameOver);
        Assert.Equal(1, Time.timeScale);
    }
}
