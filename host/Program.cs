/*
 * Drives the game from text commands: Main registers the scenes, sets a 1000 by 500 screen, keeps
 * the prefs in playerprefs.txt and loads the first scene, then hands each non-blank line to
 * Command. Only wait, key and click run frames; tilt, set, get and show act between frames. Field
 * finds a script field by reflection for set and get, and Value turns the text into that field's
 * type. A malformed number, a missing word or an unknown name prints a line starting with a
 * question mark, and the loop goes on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The start: plays the engine's part. It loads scene N (0 when none is given) and runs frames as
// it reads commands from standard input, one a line, until the input ends or the game quits.
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Screen.width = 1000;
        Screen.height = 500;
        PlayerPrefs.Use("playerprefs.txt");
        Engine.LoadScene(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (word.Length == 0) continue;
            try
            {
                Command(word);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("? " + line + ": " + e.Message);
            }
        }
        if (Engine.quit) Console.WriteLine("quit");
        // Unity writes the prefs to disk when the game ends.
        PlayerPrefs.Save();
    }

    static void Command(string[] word)
    {
        switch (word[0])
        {
            case "wait": Engine.Run(Number(word[1])); break;
            // A pressed key lasts only for the one frame run here, because Frame clears the keys
            // at its end. Names match KeyCode ignoring case, so "key escape" works.
            case "key": Engine.Press(Enum.Parse<KeyCode>(word[1], true)); Engine.Frame(); break;
            // Coordinates are fractions of the screen: "click 0.5 0.5" lands at 500, 250 on the
            // 1000 by 500 screen, and only during the frame run here.
            case "click": Engine.Click(Number(word[1]), Number(word[2])); Engine.Frame(); break;
            case "tilt": Input.acceleration = new Vector3(Number(word[1]), Number(word[2]), 0); break;
            // The line reads "set OBJECT SCRIPT FIELD VALUE", so the value is the fifth word.
            case "set": Field(word, out object target, out var field).SetValue(target, Value(field.FieldType, word[4])); break;
            case "get": Console.WriteLine(string.Join(" ", word.Skip(1)) + " = " + Field(word, out target, out field).GetValue(target)); break;
            case "show":
                Console.WriteLine("scene " + Application.loadedLevel + " " + Engine.Scenes[Application.loadedLevel].Name + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
                foreach (var drawn in GUI.Drawn) Console.WriteLine("  " + drawn.Kind + " " + drawn.Name + " " + drawn.Rect);
                break;
            default: Console.WriteLine("? " + word[0] + ": commands are wait, key, click, tilt, set, get, show"); break;
        }
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // The field FIELD of the script COMPONENT on the object OBJECT, as the editor's inspector shows it.
    static FieldInfo Field(string[] word, out object target, out FieldInfo field)
    {
        var go = Engine.Objects.FirstOrDefault(o => o.name == word[1]) ?? throw new ArgumentException("no object " + word[1]);
        var type = typeof(Component).Assembly.GetType("UnityEngine." + word[2]) ?? typeof(Spotter).Assembly.GetType(word[2]) ?? throw new ArgumentException("no script " + word[2]);
        var component = go.GetComponent(type) ?? throw new ArgumentException("no " + word[2] + " on " + word[1]);
        field = component.GetType().GetField(word[3], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
            ?? throw new ArgumentException("no field " + word[3]);
        // A static field takes a null target, so setting it changes the value for the whole game,
        // not just for this object.
        target = field.IsStatic ? null : component;
        return field;
    }

    /// <summary>
    /// Enums parse by name, case-sensitive; any other type goes through Convert.ChangeType with the
    /// invariant culture, so a bool field takes true and a float field takes 1.5.
    /// </summary>
    static object Value(Type type, string text) => type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
}
