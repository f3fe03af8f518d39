using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene as the host builds it, with prefs in memory, and keeps what the game printed.
public static class Game
{
    public static readonly List<string> Printed = new List<string>();

    public static void Start(int scene)
    {
        Load(scene);
        Engine.Frame();
    }

    // The same, before the scene's first frame: its scripts have not started.
    public static void Load(int scene)
    {
        Engine.Reset();
        Scenes.Register();
        Screen.width = 1000;
        Screen.height = 500;
        Printed.Clear();
        Engine.Log = Printed.Add;
        Engine.LoadScene(scene);
    }

    public static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);
    public static T Find<T>(string name) where T : Component => Find(name).GetComponent<T>();

    // Clicks the button drawn with that name in the last GUI pass, at its centre.
    public static void Click(string button)
    {
        var rect = GUI.Drawn.First(d => d.Kind == "button" && d.Name == button).Rect;
        Engine.Click((rect.x + rect.width / 2) / Screen.width, (rect.y + rect.height / 2) / Screen.height);
        Engine.Frame();
    }

    // Runs frames until done, for at most 40 s of game time.
    public static void RunUntil(System.Func<bool> done)
    {
        for (int n = 0; n < 2000 && !done(); n++) Engine.Frame();
        Assert.True(done());
    }

    public static patrolEnemy Attacker(int group) => Find<patrolEnemy>("terror" + group);

    public static bool Drew(string name) => GUI.Drawn.Any(d => d.Name == name);

    public static void Key(KeyCode key)
    {
        Engine.Press(key);
        Engine.Frame();
    }
}
