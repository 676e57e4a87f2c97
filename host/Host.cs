/*
 * Turns each input line into an engine or input call and prints replies and errors to the given
 * writer. The first word picks the command and the rest are read as invariant-culture floats; a
 * word count or number that doesn't fit falls through to the unknown-command reply. The
 * constructor hooks level building into the engine, so a Host must exist before the first load.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the scripts: loads levels, runs frames and passes on typed input, one
/// command a line. Tests drive the game through the same commands.
/// </summary>
public class Host
{
    readonly TextWriter output;

    public Host(TextWriter output)
    {
        this.output = output;
        Engine.BuildLevel = Levels.Build;
    }

    /// <summary>False once the game has quit.</summary>
    public bool Running => !Application.quitting;

    public void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var n = new float[words.Length - 1];
        // numbers is true only when every word after the first parses, and also when there are
        // none. For "screen 800 600", n becomes {800, 600}; "frames ten" makes it false and lands
        // in default.
        bool numbers = Enumerable.Range(1, n.Length).All(i => float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i - 1]));
        switch (words[0])
        {
            // The float must equal a whole number from 0 to 9: "load 3.0" loads level 3, while
            // "load 2.5" or "load 10" gives unknown command.
            case "load" when numbers && n.Length == 1 && n[0] is 0 or 1 or 2 or 3 or 4 or 5 or 6 or 7 or 8 or 9:
                Engine.Load((int)n[0]);
                break;
            case "screen" when numbers && n.Length == 2:
                Screen.width = (int)n[0];
                Screen.height = (int)n[1];
                break;
            case "mouse" when numbers && n.Length == 2:
                Input.mousePosition = new Vector3(n[0], n[1], 0);
                break;
            case "key" when words.Length == 2:
                Input.Press(words[1]);
                break;
            case "send" when words.Length == 3:
                if (Find(words[1]) is GameObject target) Engine.Send(target, words[2]);
                break;
            case "frames" when numbers && n.Length == 1:
                // The count is truncated, so "frames 2.9" runs two; zero or a negative count runs
                // none, and a quit stops the loop part-way.
                for (int i = (int)n[0]; i > 0 && Running; i--) Engine.Frame();
                break;
            case "show" when words.Length == 2:
                if (Find(words[1]) is GameObject shown) Show(shown);
                break;
            default:
                output.WriteLine("unknown command: " + line);
                break;
        }
    }

    GameObject Find(string name)
    {
        var go = Engine.Named(name);
        if (go == null) output.WriteLine("no object named " + name);
        return go;
    }

    /// <summary>The position, then each component's public fields and properties declared on its type, statics included.</summary>
    void Show(GameObject go)
    {
        output.WriteLine(go.name + " position=" + go.transform.position + (go.active ? "" : " inactive"));
        const BindingFlags declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
        foreach (var component in go.GetComponents(typeof(Component)))
        {
            var type = component.GetType();
            var members = type.GetFields(declared).Select(f => f.Name + "=" + Text(f.GetValue(component)))
                .Concat(type.GetProperties(declared).Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + "=" + Text(p.GetValue(component))));
            // enabled is declared on Behaviour, not on the script's own type, so DeclaredOnly
            // leaves it out and it is added here.
            if (component is Behaviour behaviour) members = members.Prepend("enabled=" + behaviour.enabled);
            output.WriteLine("  " + type.Name + " " + string.Join(" ", members));
        }
    }

    /// <summary>
    /// Unity objects print as names, a component as its object's name; string is matched before
    /// IEnumerable, which would split it into chars.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object obj => obj is Component c ? c.gameObject.name : obj.name,
        float f => Format.Number(f),
        double d => Format.Number(d),
        string s => s,
        IEnumerable items => "[" + string.Join(", ", items.Cast<object>().Select(Text)) + "]",
        _ => value.ToString(),
    };
}
