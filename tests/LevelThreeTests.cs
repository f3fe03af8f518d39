using UnityEngine;
using Xunit;

// Scene 5, the level 3 escort and the helicopters, as the host builds it.
public class LevelThreeTests
{
    // Kills the six groups in turn, as the player would, until the rescue helicopter comes.
    static void ClearTheGroups()
    {
        for (int group = 1; group <= 6; group++)
        {
            var attacker = Game.Attacker(group);
            Game.RunUntil(() => attacker.enabled);
            Engine.Frame();
            attacker.enemyHealth = 0;
            Game.RunUntil(() => attacker == null);
        }
        Engine.Frame();
    }

    // Six groups, then the helicopter's ladder; the spotter climbs and leaves, and 12 s
    // later the level passes.
    [Fact]
    public void EscortEndsWithTheSpotterClimbingToTheHelicopter()
    {
        Game.Start(5);
        var spotter = Game.Find("Spotter");
        var heli = Game.Find("heli2");
        Assert.False(heli.active);
        ClearTheGroups();
        Assert.True(heli.active);

        Game.RunUntil(() => Game.Find("ladder").active);
        Game.RunUntil(() => !spotter.active);
        Assert.Equal(Game.Find("target8").transform.position, spotter.transform.position);
        Engine.Frame();
        Assert.True(Game.Find("spotter_heli_ply").active);
        Engine.Run(11.9f);
        Assert.False(lookk.pass_level3);
        Engine.Run(0.2f);
        Assert.True(lookk.pass_level3);
        Assert.True(Game.Drew("LeveLCompleteTex"));
        Assert.Equal("true", PlayerPrefs.GetString("level3cleared"));
        Game.Key(KeyCode.N);
        Assert.Equal(6, Application.loadedLevel);
    }

    // Group 1 turns hostile only 12 s after the spotter reaches waypoint 1.
    [Fact]
    public void GroupOneWaitsTwelveSeconds()
    {
        Game.Start(5);
        Game.RunUntil(() => PlayerPrefs.GetInt("target1") == 1);
        Engine.Run(11.9f);
        Assert.False(Game.Attacker(1).enabled);
        Assert.Equal(1000, Spotter2.playerHealth);
        Engine.Run(0.2f);
        Assert.True(Game.Attacker(1).enabled);
        Engine.Run(1);
        Assert.True(Spotter2.playerHealth < 1000);
    }

    // The spotter climbs only once the ladder is out; lookk passes nothing while the spotter is there.
    [Fact]
    public void SpotterClimbsOnlyOnceTheLadderIsOut()
    {
        Game.Start(5);
        ClearTheGroups();
        Game.Find<HeliAI>("heli2").enabled = false;
        Engine.Run(20);
        var spotter = Game.Find("Spotter");
        Assert.True(spotter.active);
        Assert.Equal(Game.Find("target7").transform.position.z, spotter.transform.position.z, 0);
        Assert.False(lookk.pass_level3);
        Game.Find("ladder").SetActive(true);
        Game.RunUntil(() => !spotter.active);
    }

    // Left alone, an attacker brings the spotter's health to 0 and the level fails.
    [Fact]
    public void LevelFailsWhenTheSpotterDies()
    {
        Game.Start(5);
        Game.RunUntil(() => Spotter2.isGameOver);
        Engine.Frame();
        Assert.True(Game.Drew("GameOver"));
        Assert.Equal(0, Time.timeScale);
        Game.Click("style15");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    // 10 s after the rescue helicopter comes, it flies off to its return point.
    [Fact]
    public void RescueHelicopterLeavesTenSecondsAfterItCame()
    {
        Game.Start(5);
        ClearTheGroups();
        var heli = Game.Find("heli2");
        Engine.Run(9.9f);
        Assert.True(heli.GetComponent<HeliAI>().enabled);
        var hovering = heli.transform.position;
        Engine.Run(3);
        Assert.False(heli.GetComponent<HeliAI>().enabled);
        Assert.True(heli.GetComponent<HeliAIReturn>().enabled);
        var home = Game.Find("heliReturn").transform.position;
        Assert.True(Vector3.Distance(heli.transform.position, home) < Vector3.Distance(hovering, home) - 10);
    }

    // The rescue helicopter drops the ladder at its vertical distance below the target, and comes
    // in from the far side at no more than its speed, without passing the point it hovers at.
    [Fact]
    public void RescueHelicopterKeepsItsVerticalDistanceAndDoesNotOvershoot()
    {
        Game.Start(5);
        var heli = Game.Find("heli2");
        heli.GetComponent<HeliAI>().verticalDistance = 2;
        heli.transform.position = new Vector3(6, 14, 140);
        heli.SetActive(true);
        float lowest = 14, fastest = 0;
        var last = heli.transform.position;
        Game.RunUntil(() =>
        {
            var at = heli.transform.position;
            lowest = System.Math.Min(lowest, System.Math.Min(at.x, at.y - 8));
            fastest = System.Math.Max(fastest, Vector3.Distance(at, last));
            last = at;
            return Game.Find("ladder").active;
        });
        Assert.Equal(2, Vector3.Distance(heli.transform.position, Game.Find("heliTarget").transform.position), 1);
        Assert.True(lowest > -0.001f);
        Assert.True(fastest <= 5 * Engine.FixedStep + 1e-4f);
    }

    // The enemy helicopter arrives 0.5 s in, returns 10 s in, its rotors turn and its
    // sound plays when "Sound Status" is unset.
    [Fact]
    public void EnemyHelicopterArrivesThenReturns()
    {
        Game.Start(5);
        var heli = Game.Find("EnemyHeli");
        Assert.Equal("enemyHeliAudio", heli.audio.lastPlayed.name);
        var rotor = Game.Find<HeliMainWing>("EnemyHeli").topfan.transform.rotation;
        Engine.Run(0.5f);
        Assert.True(heli.GetComponent<HeliAI2>().enabled);
        Assert.NotEqual(rotor.eulerAngles, Game.Find<HeliMainWing>("EnemyHeli").topfan.transform.rotation.eulerAngles);
        var start = heli.transform.position;
        var target = Game.Find("enemyHeliTarget").transform.position;
        Engine.Run(5);
        Assert.True(Vector3.Distance(heli.transform.position, target) < Vector3.Distance(start, target));
        Engine.Run(5);
        Assert.False(heli.GetComponent<HeliAI2>().enabled);
        Assert.True(heli.GetComponent<HeliAIReturn2>().enabled);
    }

    // Any "Sound Status" other than "False" or unset keeps the enemy helicopter silent.
    [Fact]
    public void EnemyHelicopterIsSilentWhenSoundStatusIsTrue()
    {
        Game.Load(5);
        PlayerPrefs.SetString("Sound Status", "True");
        Engine.Frame();
        Assert.Null(Game.Find("EnemyHeli").audio.lastPlayed);
    }
}
