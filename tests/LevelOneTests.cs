using System.Linq;
using UnityEngine;
using Xunit;

// Scene 3, "LEVEL1FINAL", as the host builds it.
public class LevelOneTests
{
    // Pause freezes time and mutes; resume, restart and menu leave the dialog.
    [Fact]
    public void PauseFreezesAndItsButtonsResumeRestartOrLeave()
    {
        Game.Start(3);
        Assert.Contains("analytics: screen Level 1 Scene", Game.Printed);
        Game.Key(KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        var mover = Game.Find("Mover").transform.position;
        Engine.Run(1);
        Assert.Equal(mover, Game.Find("Mover").transform.position);
        Game.Click("style13");
        Assert.Equal(1, Time.timeScale);
        Assert.False(GamePlay.isPause);

        Game.Key(KeyCode.Escape);
        Game.Key(KeyCode.R);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);

        Game.Key(KeyCode.Escape);
        Engine.Frame();
        var before = Game.Find("Mover");
        Game.Click("style14");
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(before == null);
        Assert.Equal(1, Time.timeScale);

        Game.Key(KeyCode.Escape);
        Engine.Frame();
        Game.Click("style12");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    // On level 1, once both soldiers are gone the level passes; the panel replaces the
    // pause button and level 1 is recorded as cleared.
    [Fact]
    public void LevelPassesOnceBothSoldiersAreGone()
    {
        Game.Start(3);
        Assert.True(Game.Drew("style25"));
        var first = Game.Find<EnemyMove1>("soldier1");
        first.enemyHealth = 0;
        Game.RunUntil(() => first == null);
        Engine.Frame();
        Assert.False(Game.Drew("LeveLCompleteTex"));
        Game.Find<EnemyMove1>("soldier2").enemyHealth = 0;
        Game.RunUntil(() => Game.Drew("LeveLCompleteTex"));
        Assert.False(Game.Drew("style25"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("true", PlayerPrefs.GetString("level1cleared"));
        Game.Click("style15");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    // On level 1, left alone, the soldiers take the player's health and the level fails;
    // Restart gives the player full health again.
    [Fact]
    public void LeftAloneTheLevelFailsAndRestartRestoresTheHealth()
    {
        Game.Start(3);
        Game.RunUntil(() => Game.Drew("GameOver"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
        Game.Click("style16");
        Engine.Frame();
        Assert.False(Spotter.isGameOver);
        Assert.True(Spotter.playerHealth > 990);
    }

    // A soldier killed in the inspector is counted once, and with no health left the best score is saved.
    [Fact]
    public void KillIsCountedOnceAndTheBestScoreSaved()
    {
        Game.Start(3);
        Game.Find<EnemyMove1>("soldier1").enemyHealth = 0;
        Engine.Run(1);
        Assert.Equal(1, kills.countt);
        Assert.Contains(GUI.Drawn, d => d.Kind == "label" && d.Name == " 1");
        Assert.Equal(0, PlayerPrefs.GetInt("bestscore"));
        Spotter.playerHealth = 0;
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("bestscore"));
    }

    // D runs the player to the right cover, the left arrow takes it back; celebration at MoveCounter 4.
    [Fact]
    public void PlayerRunsToCoverAndCrouchesFacingOut()
    {
        Game.Start(3);
        var player = Game.Find("Sniper");
        var animator = player.GetComponent<Animator>();
        Assert.True(Game.Drew("--->"));
        Game.Key(KeyCode.D);
        Assert.True(animator.GetBool("Run"));
        Engine.Run(1.5f);
        Assert.Equal(Game.Find("Righttarget").transform.position, player.transform.position);
        Assert.Equal(1, Animatora2.counter);
        Assert.True(animator.GetBool("crouch"));
        Assert.Equal(90, player.transform.eulerAngles.y, 1);
        Assert.True(Game.Drew("<---"));
        Game.Click("<---");
        Engine.Run(3);
        Assert.Equal(Game.Find("Lefttarget").transform.position, player.transform.position);
        Assert.Equal(2, Animatora2.counter);
        EnemiesActvation.MoveCounter = 4;
        Engine.Frame();
        EnemiesActvation.MoveCounter = 0;
        Assert.True(animator.GetBool("Celebration"));
        Assert.False(animator.GetBool("crouch"));
    }

    // Soldiers turn to the player and shoot; hits lower the health; death counts once and the body goes.
    [Fact]
    public void SoldiersTurnToThePlayerShootAndDie()
    {
        Game.Start(3);
        Engine.Run(2);
        var soldier = Game.Find<EnemyMove1>("soldier1");
        var facing = soldier.transform.rotation * new Vector3(0, 0, 1);
        Assert.True(Vector3.Dot(facing, (Game.Find("Sniper").transform.position - soldier.transform.position).normalized) > 0.99f);
        Assert.Equal(1000 - 2 * 101, Spotter.playerHealth);
        Assert.Equal(4, Engine.Objects.Count(o => o.name == "bullet(Clone)"));

        PlayerPrefs.SetInt("dont_reduce_health", 1);
        Engine.Run(1);
        Assert.Equal(1000 - 2 * 101, Spotter.playerHealth);

        soldier.enemyHealth = 0;
        Engine.Run(1.4f);
        Assert.True(soldier.animation.IsPlaying("Death"));
        Assert.Equal(1, kills.countt);
        Engine.Run(0.2f);
        Assert.True(soldier == null);
        Assert.Equal(1, kills.countt);
    }

    // A soldier placed with no player assigned finds the player by its tag and shoots at it.
    [Fact]
    public void SoldierWithNoPlayerAssignedFindsThePlayerByItsTag()
    {
        Game.Load(3);
        var soldier = Game.Find<EnemyMove1>("soldier1");
        soldier.player = null;
        Engine.Run(1);
        Assert.Equal(Game.Find("Sniper").transform, soldier.player);
        Assert.True(Spotter.playerHealth < 1000 - 50);
    }

    // A soldier killed by the action-camera bullet counts once however many frames its death takes.
    [Fact]
    public void ActionCamKillCountsOnce()
    {
        Game.Start(3);
        ActionCamBullet.dead = true;
        Engine.Run(1);
        ActionCamBullet.dead = false;
        Assert.Equal(2, kills.countt);
    }

    // The laser locks on the player while the player's camera is on, then falls back to
    // the short search point; Rotation always draws from the gun to the player.
    [Fact]
    public void LaserLocksOnThePlayerThenFallsBackToTheShortSearchPoint()
    {
        Game.Start(3);
        var laser = Game.Find<LineRenderer>("Laser");
        var gun = Game.Find("Gun").transform.position;
        var player = Game.Find("Sniper").transform.position;
        Assert.Equal(gun, laser.GetPosition(0));
        Engine.Frame();
        Assert.Equal(player, laser.GetPosition(1));
        Game.Key(KeyCode.Escape);
        Engine.Run(0.1f);
        Assert.Equal(Game.Find("ShortSearch").transform.position, laser.GetPosition(1));
        Assert.Equal(player, Game.Find<LineRenderer>("Rotation").GetPosition(1));
    }

    // Tilting moves the gun within its limit and tilts it.
    [Fact]
    public void GunSwaysWithTheTiltWithinItsLimit()
    {
        Game.Start(3);
        var gun = Game.Find("Gun").transform;
        var start = gun.position;
        Input.acceleration = new Vector3(5, -0.5f, 0);
        Engine.Run(5);
        Assert.Equal(start.x + 0.03f, gun.position.x, 3);
        Assert.Equal(start.y - 0.01f, gun.position.y, 3);
        Assert.Equal(360 - 25 * 0.5f, gun.eulerAngles.x, 0);
    }

    // F switches night vision and its light on, F again off.
    [Fact]
    public void NightVisionSwitchesWithF()
    {
        Game.Start(3);
        var vision = Game.Find<nightVision>("Camera");
        Game.Key(KeyCode.F);
        Assert.True(vision.isNightVision);
        Assert.True(vision.NightVisionLight.active);
        Assert.True(Game.Drew("texture"));
        Game.Key(KeyCode.F);
        Assert.False(vision.isNightVision);
        Assert.False(vision.NightVisionLight.active);
        Assert.False(Game.Drew("texture"));
    }
}
