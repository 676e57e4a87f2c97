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
        switch (words[0])
        {
            case "load" when words.Length == 2:
                Engine.Load(int.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "screen" when words.Length == 3:
                Screen.width = int.Parse(words[1], CultureInfo.InvariantCulture);
                Screen.height = int.Parse(words[2], CultureInfo.InvariantCulture);
                break;
            case "mouse" when words.Length == 3:
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0);
                break;
            case "key" when words.Length == 2:
                Input.Press(words[1]);
                break;
            case "send" when words.Length == 3:
                if (Find(words[1]) is GameObject target) Engine.Send(target, words[2]);
                break;
            case "frames" when words.Length == 2:
                for (int i = int.Parse(words[1], CultureInfo.InvariantCulture); i > 0 && Running; i--) Engine.Frame();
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
            if (component is Behaviour behaviour) members = members.Prepend("enabled=" + behaviour.enabled);
            output.WriteLine("  " + type.Name + " " + string.Join(" ", members));
        }
    }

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
