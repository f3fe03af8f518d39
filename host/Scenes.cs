/*
 * Builds every scene in code: Register lists a builder for each scene in build order, and
 * Engine.LoadScene runs the builder for the index it is asked for. Each level starts from Level,
 * which makes the player and the scripts that all levels share, then adds its own enemies, markers
 * and helicopters and wires their fields. Object makes a named object with extra components and
 * one script, and Place makes bare position markers. Fill is called once a script is wired and
 * gives each null field that remains a blank object. PatrolEnemy builds the terrorN attackers used
 * from Level2 to Level4, and Patroller adds a walker to each of them.
 */
using System.Reflection;
using UnityEngine;

// The game's scenes, built in code as their author would set them up in the editor: objects
// with the scripts on them and the scripts' fields wired. Art and objects with no script of
// their own are blank placeholders named after the field.
public static class Scenes
{
    public static void Register()
    {
        // Clearing first keeps the list at nine entries if Register runs again, so each name keeps
        // its index.
        Engine.Scenes.Clear();
        // Each entry's position is the scene index that LoadLevel takes: 0 Loading, 3 LEVEL1FINAL,
        // 4 Level2, 6 Level4, 8 loadingscene.
        Engine.Scenes.Add(("Loading", () => Fill(Object<Loading>("Loading"))));
        Engine.Scenes.Add(("Menu", () => { Analytics(); Fill(Object<Menu>("Menu", typeof(AudioSource))); }));
        Engine.Scenes.Add(("LevelSelection", () => { Analytics(); Fill(Object<levelslection>("LevelSelection", typeof(AudioSource))); }));
        Engine.Scenes.Add(("LEVEL1FINAL", Level1));
        Engine.Scenes.Add(("Level2", Level2));
        Engine.Scenes.Add(("Level3", Level3));
        // Level4 has Spotter12 for its health and one attacker, terror1 at (10, 0, 20), with no
        // patroller.
        Engine.Scenes.Add(("Level4", () => { Level(); Object<Spotter12>("Spotter12"); Object<enemylength>("enemylength"); PatrolEnemy(1, new Vector3(10, 0, 20)); }));
        Engine.Scenes.Add(("Level5", () => Level()));
        Engine.Scenes.Add(("loadingscene", () => Object<loadingscene>("loadingscene")));
    }

    /// <summary>
    /// Every Level call sets this, so it holds the GamePlay of the scene being built, and Level1
    /// reads its camera from it.
    /// </summary>
    static GamePlay gamePlay;

    // What every level holds: the player, pause, game over, kills, the level-complete panel and analytics.
    static GameObject Level()
    {
        Analytics();
        // The player is an object named Sniper with a radius-1 collider. Level returns it so that
        // each level can move it or put scripts on it.
        var player = new GameObject("Sniper") { tag = "Eny" };
        player.AddComponent<Collider>().radius = 1;
        gamePlay = Fill(Object<GamePlay>("GamePlay", typeof(AudioSource)));
        Fill(Object<GameOverScript>("GameOverScript", typeof(AudioSource)));
        Fill(Object<kills>("kills"));
        // LoadScene sets loadedLevel before it builds, so this test sees the new index: only index
        // 4, Level2, gets LevelComplete1.
        if (Application.loadedLevel == 4) Fill(Object<LevelComplete1>("LevelComplete1", typeof(AudioSource)));
        else Fill(Object<LevelComplete>("LevelComplete", typeof(AudioSource)));
        return player;
    }

    static void Level1()
    {
        var player = Level();
        player.AddComponent<Animator>();
        // The player's cover script sits on the player object beside an Animator, with markers at
        // x -5 and 5 and a speed of 4.
        var cover = player.AddComponent<Animatora2>();
        cover.speed = 4;
        cover.Lefttarget = Place("Lefttarget", -5, 0, 0);
        cover.Righttarget = Place("Righttarget", 5, 0, 0);
        Fill(cover);
        Object<Spotter>("Spotter");
        Object<enemylength>("enemylength");
        Object<EnemiesActvation>("EnemiesActvation");
        // Two soldiers stand 30 ahead on z, at x -10 for i = 1 and at x 10 for i = 2. Each gets
        // its own inactive bullet template.
        for (int i = 1; i <= 2; i++)
        {
            var soldier = Object<EnemyMove1>("soldier" + i, typeof(Animation), typeof(AudioSource), typeof(Rigidbody));
            soldier.transform.position = new Vector3(i == 1 ? -10 : 10, 0, 30);
            soldier.player = player.transform;
            soldier.raypos = soldier.transform;
            soldier.bullet = Bullet();
            soldier.bulletSpeed = 50;
            soldier.EnemyDestroy = soldier.gameObject;
            Fill(soldier);
        }
        var gun = Object<GunTilte>("Gun");
        gun.transform.position = new Vector3(0, 1, 0);
        Fill(Object<nightVision>("Camera"));
        var laser = Object<Laser>("Laser", typeof(LineRenderer));
        laser.Gun_Pos = gun.transform;
        laser.Player_Pos = player;
        // The player's camera, which the pause dialog switches off.
        laser.Player_Fps = gamePlay.cameraaa;
        // The search markers sit 100 and 20 ahead of the origin on z; Laser takes their objects,
        // not their transforms.
        laser.LongSearch = Place("LongSearch", 0, 0, 100).gameObject;
        laser.ShortSearch = Place("ShortSearch", 0, 0, 20).gameObject;
        Fill(laser);
        var rotation = Object<Rotation>("Rotation", typeof(LineRenderer));
        rotation.Gun_Pos = gun.transform;
        rotation.Player_Pos = player;
        var mover = Object<MoveObject>("Mover");
        mover.transform.position = new Vector3(0, 0, 10);
        mover.Lefttarget = Place("MoverLeft", -3, 0, 10);
        mover.Rightttarget = Place("MoverRight", 3, 0, 10);
        mover.speed = 2;
        Object<newactivationcode>("newactivationcode");
        Object<newlight>("newlight");
    }

    static void Level2()
    {
        Level().transform.position = new Vector3(-20, 0, 0);
        var spotter = Object<Spotter1>("Spotter", typeof(Animation), typeof(Animator), typeof(Rigidbody), typeof(AudioSource));
        spotter.speed = 6;
        spotter.EnemyDestroy = spotter.gameObject;
        // There are seven slots so that groups[n] matches n from 1 to 6; slot 0 stays empty.
        var groups = new (patrolEnemy Attacker, patrolEnemy1 Patroller)[7];
        for (int n = 1; n <= 6; n++)
        {
            var attacker = PatrolEnemy(n, new Vector3(10, 0, 20 * n));
            groups[n] = (attacker, Patroller(attacker));
            // Fields are found by name. For n = 3 this sets target3 to a marker at z 60 and look3
            // to terror3's transform, while the first target's field is named plain target.
            typeof(Spotter1).GetField(n == 1 ? "target" : "target" + n).SetValue(spotter, Place("target" + n, 0, 0, 20 * n));
            typeof(Spotter1).GetField("look" + n).SetValue(spotter, attacker.transform);
            if (n > 1) typeof(Spotter1).GetField("Patrol" + n).SetValue(spotter, attacker);
        }
        spotter.target7 = Place("target7", 0, 0, 140);
        (spotter.enemyL1, spotter.enemyL1_pet) = groups[1];
        (spotter.enemyLl1, spotter.enemyL2_pet) = groups[2];
        (spotter.enemy22, spotter.enemy3_pet) = groups[3];
        (spotter.enemy33, spotter.enemy4_pet) = groups[4];
        (spotter.enemy4, spotter.enemy5_pet) = groups[5];
        (spotter.enemy5, spotter.enemy6_pet) = groups[6];
        Fill(spotter);
    }

    static void Level3()
    {
        Level().transform.position = new Vector3(-20, 0, 0);
        var spotter = Object<Spotter2>("Spotter", typeof(Animation), typeof(Animator), typeof(Rigidbody), typeof(AudioSource));
        spotter.speed = 6;
        spotter.EnemyDestroy = spotter.Spotter_ply = spotter.gameObject;
        for (int n = 1; n <= 6; n++)
        {
            var attacker = PatrolEnemy(n, new Vector3(10, 0, 20 * n));
            // For n = 2 the names are Attack_2_Eny, Petrol2_Eny, terror2 and target2, with target2
            // at z 40. If the class lacks a name, GetField returns null and SetValue then throws.
            typeof(Spotter2).GetField("Attack_" + n + "_Eny").SetValue(spotter, attacker);
            typeof(Spotter2).GetField("Petrol" + n + "_Eny").SetValue(spotter, Patroller(attacker));
            typeof(Spotter2).GetField("terror" + n).SetValue(spotter, attacker.transform);
            typeof(Spotter2).GetField(n == 1 ? "target" : "target" + n).SetValue(spotter, Place("target" + n, 0, 0, 20 * n));
        }
        spotter.target7 = Place("target7", 0, 0, 140);
        spotter.target8 = Place("target8", 0, 5, 140);
        spotter.ladder = new GameObject("ladder") { active = false };

        // The helicopter starts inactive, and the engine runs no Start or Update on an inactive
        // object, so none of its scripts act until something activates heli2.
        var heli = new GameObject("heli2") { active = false };
        heli.transform.position = new Vector3(-6, 10, 140);
        var arrival = heli.AddComponent<HeliAI>();
        arrival.target = Place("heliTarget", 0, 10, 140);
        arrival.maxMovementSpeed = 5;
        arrival.rope = spotter.ladder;
        var departure = heli.AddComponent<HeliAIReturn>();
        // Because it is disabled, the return script gets no Start or Update even once heli2 is
        // active; only the arrival script runs then.
        departure.enabled = false;
        departure.target = Place("heliReturn", 0, 30, 300);
        departure.maxMovementSpeed = 5;
        Fill(arrival); Fill(departure);
        Fill(heli.AddComponent<HeliMainWing1>()); Fill(heli.AddComponent<HeliBackWingSpin1>());
        spotter.heli2 = heli;
        Fill(spotter);

        var look = Object<lookk>("lookk");
        look.Heli_final = heli.transform;
        look.spotter_ply = spotter.gameObject;
        Fill(look);

        // The enemy helicopter is active from the start at (50, 20, 50), but both of its flight
        // scripts are added disabled and are reachable through HeliScriptInvoke's fields.
        var enemyHeli = Object<HeliScriptInvoke>("EnemyHeli", typeof(AudioSource));
        enemyHeli.transform.position = new Vector3(50, 20, 50);
        enemyHeli.HeliIntelliganci = enemyHeli.gameObject.AddComponent<HeliAI2>();
        enemyHeli.HeliIntelliganci.enabled = false;
        enemyHeli.HeliIntelliganci.target = Place("enemyHeliTarget", 20, 10, 60);
        enemyHeli.HeliIntelliganci.maxMovementSpeed = 5;
        enemyHeli.DepartingScript = enemyHeli.gameObject.AddComponent<HeliAIReturn2>();
        enemyHeli.DepartingScript.enabled = false;
        enemyHeli.DepartingScript.target = Place("enemyHeliReturn", 100, 30, 100);
        enemyHeli.DepartingScript.maxMovementSpeed = 5;
        Fill(enemyHeli); Fill(enemyHeli.HeliIntelliganci); Fill(enemyHeli.DepartingScript);
        Fill(enemyHeli.gameObject.AddComponent<HeliMainWing>()); Fill(enemyHeli.gameObject.AddComponent<HeliBackWingSpin>());
    }

    // An enemy of group n, named terrorN as the patrol script expects, that shoots at the player.
    static patrolEnemy PatrolEnemy(int n, Vector3 position)
    {
        var enemy = Object<patrolEnemy>("terror" + n, typeof(Animation), typeof(Rigidbody), typeof(AudioSource));
        enemy.transform.position = position;
        enemy.raypos = enemy.transform;
        // Each enemy gets its own inactive bullet template and a bullet speed of 50, and its
        // EnemyDestroy is its own object.
        enemy.bullet = Bullet();
        enemy.bulletSpeed = 50;
        enemy.EnemyDestroy = enemy.gameObject;
        return Fill(enemy);
    }

    // The group's patroller, on the enemy's own object, walking between two points beside it.
    static patrolEnemy1 Patroller(patrolEnemy enemy)
    {
        var patrol = enemy.gameObject.AddComponent<patrolEnemy1>();
        var at = enemy.transform.position;
        // For terror3 at (10, 0, 60), the markers are terror3Left at (8, 0, 60) and terror3Right
        // at (12, 0, 60).
        patrol.Lefttarget = Place(enemy.name + "Left", at.x - 2, at.y, at.z);
        patrol.Rightttarget = Place(enemy.name + "Right", at.x + 2, at.y, at.z);
        patrol.speed = 1;
        return patrol;
    }

    // The bullet that an enemy copies when it fires, kept inactive as a prefab is.
    static GameObject Bullet()
    {
        var bullet = new GameObject("bullet") { active = false };
        bullet.AddComponent<Rigidbody>();
        return bullet;
    }

    /// <summary>
    /// Each call adds a fresh analytics object, and its constructor makes it the static instance,
    /// replacing the one from the scene before.
    /// </summary>
    static void Analytics() => Object<GoogleAnalyticsV3>("GoogleAnalyticsV3");

    static Transform Place(string name, float x, float y, float z)
    {
        var marker = new GameObject(name);
        marker.transform.position = new Vector3(x, y, z);
        return marker.transform;
    }

    static T Object<T>(string name, params System.Type[] components) where T : MonoBehaviour, new()
    {
        var go = new GameObject(name);
        // The extra types are known only at run time, so the generic AddComponent is called
        // through reflection. These components go on before the script, which is added last and
        // returned.
        foreach (var type in components) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        return go.AddComponent<T>();
    }

    // Gives every art, skin and object field that the scene did not wire a blank placeholder named after the field.
    static T Fill<T>(T script) where T : MonoBehaviour
    {
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A field set before Fill keeps its value, so the builders wire first and fill last.
            // Only public instance fields are looked at.
            if (field.GetValue(script) != null) continue;
            var type = field.FieldType;
            // Any other field type, such as a string or an array, stays null. A Texture subtype
            // needs a parameterless constructor for Activator.
            object placeholder =
                typeof(Texture).IsAssignableFrom(type) ? System.Activator.CreateInstance(type) :
                type == typeof(AudioClip) ? new AudioClip() :
                type == typeof(GUISkin) ? Skin() :
                type == typeof(GameObject) ? new GameObject(field.Name) :
                type == typeof(Transform) ? new GameObject(field.Name).transform :
                type == typeof(Renderer) ? new GameObject(field.Name).AddComponent<Renderer>() : null;
            // Assets get the field's name here. A new GameObject already has that name, and a
            // Renderer is skipped because its object carries the name.
            if (placeholder is Object asset && !(asset is Component)) asset.name = field.Name;
            if (placeholder != null) field.SetValue(script, placeholder);
        }
        return script;
    }

    static GUISkin Skin()
    {
        // The skin has twenty-six styles named style0 to style25. GUI.Button records a style's
        // name when a button has no text, so show lists such buttons by their style.
        var skin = new GUISkin { customStyles = new GUIStyle[26] };
        for (int i = 0; i < skin.customStyles.Length; i++) skin.customStyles[i] = new GUIStyle { name = "style" + i };
        return skin;
    }
}
