/*
 * Each level number picks a builder that creates objects through Object, Gui, Text and Camera, and
 * each of these records its object by name in named. Add attaches a script and has Wire fill its
 * public fields, from the pairs passed in first and then from named by field name. named is
 * cleared and refilled with the shared texture names at every Build, while textures keeps its
 * placeholders across levels. Child objects are not recorded by name, so a script gets one only as
 * an explicit pair.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each level's objects as its scene holds them, and wires the scripts' inspector fields:
/// a public field takes the object, texture or value that the level names like it, or the
/// component of that type on the named object.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Kept across levels, so an art name gives the same Texture2D in every level; named holds only
    /// the current level's entries.
    /// </summary>
    static readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
    static readonly Dictionary<string, object> named = new Dictionary<string, object>();

    /// <summary>A blank placeholder named for its art; one per name.</summary>
    public static Texture2D Texture(string art)
    {
        // Texture("green") called twice returns one instance, so two fields wired to the same art
        // hold the same object.
        if (!textures.TryGetValue(art, out var texture)) textures[art] = texture = new Texture2D { name = art };
        return texture;
    }

    public static void Build(int level)
    {
        named.Clear();
        // Every level starts with normalTex, hoverTex and disabledTex, and with GreenTexture and
        // GreenTextureChalked mapping to "green" and "greenChalked", the same for Yellow and Blue.
        foreach (var art in new[] { "normal", "hover", "disabled" }) named[art + "Tex"] = Texture(art);
        foreach (var colour in new[] { "Green", "Yellow", "Blue" })
        {
            named[colour + "Texture"] = Texture(colour.ToLowerInvariant());
            named[colour + "TextureChalked"] = Texture(colour.ToLowerInvariant() + "Chalked");
        }
        switch (level)
        {
            case 0: MainMenu(); break;
            case 1: Green(); break;
            case 2: Colours(); break;
            case 3: Ends(); break;
            case 4: Result(); break;
            case 5: Desktop<Keys, Bowls1>(3, false); break;
            case 6: Desktop<Keys2, Bowls2>(4, false); break;
            case 7: Desktop<Keys3, Bowls3>(8, true); break;
            case 8: Desktop<Keys4, Bowls4>(8, true); break;
            case 9: SendDataLevel(); break;
            // Host only loads 0 to 9, so this is reached only by calling Build directly.
            default: throw new ArgumentException("no level " + level);
        }
    }

    static void MainMenu()
    {
        MenuBowl();
        // An explicit pair wins over named, so this script gets the title art instead of the
        // shared normal placeholder.
        Add<TitlePosition>(Gui("title", "title"), ("normalTex", Texture("title")));
        Add<EnterButtonClick>(Gui("enter", "normal"));
    }

    static void Green()
    {
        var jack = Object("jack", new Vector3(1000, 1.19f, 1030), 0.5f);
        Body(jack);
        Object("kittymeasure", new Vector3(1000, 1.2f, 1000)).AddComponent<Renderer>();
        for (int i = 1; i <= 8; i++)
        {
            var bowl = Bowl(i);
            // Registered before Add, so a script field named bowlShape1 to bowlShape8 finds the
            // shape of the matching bowl.
            named["bowlShape" + i] = Child(bowl, "bowlShape", true);
            // Each bowl passes its own biasweight child explicitly, since the child is not in
            // named and a name lookup could not tell bowls apart.
            Add<Bowls4_android>(bowl, ("biasweight", Child(bowl, "biasweight", false)));
        }
        Add<Keys4_android>(jack);
        Add<SmoothFollowBowl>(Camera("cam1", new Vector3(1000, 4, 960)));
        Camera("cam2", new Vector3(1000, 30, 1030));
        Camera("cam3", new Vector3(1020, 5, 1030));
        Add<DragTarget>(Gui("crosshair", "normal"));
        Add<BowlButtonClick>(Gui("bowlButton", "normal"));
        Add<NextButtonClick>(Gui("nextButton", "normal"));
        Add<CameraButtonClick>(Gui("cameraButton", "normal"));
        Add<HelpButtonClick>(Gui("helpButton", "normal"));
        Add<HelpMenuShowHide>(Gui("helpMenu", "help"), ("normalTex", Texture("help")));
        Add<RestartButtonClick>(Gui("restartButton", "normal"));
        Add<NextFrameClicked>(Gui("nextEnd", "normal"));
        Add<GUIscript>(Text("readout"));
    }

    static void Colours()
    {
        MenuBowl();
        Add<Player1SelectGreen>(Gui("p1Green", "green"), ("normalTex", Texture("green")));
        Add<Player1SelectYellow>(Gui("p1Yellow", "yellow"), ("normalTex", Texture("yellow")));
        Add<Player1SelectBlue>(Gui("p1Blue", "blue"), ("normalTex", Texture("blue")));
        Add<Player2SelectGreen>(Gui("p2Green", "green"), ("normalTex", Texture("green")));
        Add<Player2SelectYellow>(Gui("p2Yellow", "yellow"), ("normalTex", Texture("yellow")));
        Add<Player2SelectBlue>(Gui("p2Blue", "blue"), ("normalTex", Texture("blue")));
        var bowlP1 = Object("bowlP1", new Vector3(998, 1, 1000));
        // Both menu bowls name their shape bowlShape1, so each script gets its own bowl's child
        // instead of a shared entry.
        Add<Bowl1ColourMenu>(bowlP1, ("bowlShape1", Child(bowlP1, "shape", true)));
        var bowlP2 = Object("bowlP2", new Vector3(1002, 1, 1000));
        Add<Bowl2ColourMenu>(bowlP2, ("bowlShape1", Child(bowlP2, "shape", true)));
        Add<EnterButton2Click>(Gui("enter", "normal"));
    }

    static void Ends()
    {
        MenuBowl();
        Add<Bowl1FrameClick>(Gui("oneEnd", "normal"));
        Add<Bowl8FramesClick>(Gui("eightEnds", "normal"));
        Add<EnterButton3Click>(Gui("enter", "normal"));
    }

    static void Result()
    {
        var winnerBowl = Object("winnerBowl", new Vector3(1000, 1, 1000));
        Body(winnerBowl);
        var shape = Child(winnerBowl, "shape", true);
        Text("readout");
        Add<menu_score>(winnerBowl, ("bowlShape1", shape));
    }

    /// <summary>Levels 5 to 8: the jack with the keys script and the camera keys, then the bowls, then two cams.</summary>
    static void Desktop<TKeys, TBowls>(int bowls, bool measure) where TKeys : MonoBehaviour where TBowls : MonoBehaviour
    {
        var jack = Object("jack", new Vector3(1000, 1.19f, 1030), 0.5f);
        Body(jack);
        // Only levels 7 and 8 pass true, so only they get the kittymeasure marker.
        if (measure) Object("kittymeasure", new Vector3(1000, 1.2f, 1000)).AddComponent<Renderer>();
        for (int i = 1; i <= bowls; i++)
        {
            var bowl = Bowl(i);
            Add<TBowls>(bowl, ("biasweight", Child(bowl, "biasweight", false)));
        }
        Add<TKeys>(jack);
        // global:: names the game's own Camera script rather than UnityEngine.Camera, which the
        // Camera helper adds to the cams.
        Add<global::Camera>(jack);
        Add<SmoothLookAt>(Camera("cam1", new Vector3(1000, 6, 960)), ("target", jack.transform));
        // bowl1 is in named because the loop above runs at least three times for every Desktop
        // level.
        Add<SmoothFollow>(Camera("cam2", new Vector3(1000, 6, 950)), ("target", ((GameObject)named["bowl1"]).transform));
    }

    static void SendDataLevel()
    {
        var send = Gui("send", "normal");
        Text("readout");
        Add<SendData>(send);
        var notice = Object("notice", new Vector3(0.5f, 0.5f, 0));
        Child(notice, "noticeText", false).AddComponent<GUIText>();
        // Wire sets a field only if the value is an instance of its type, so the boxed 3f fits a
        // float timeOut where an int 3 would be skipped.
        Add<TimedObjectDestructor>(notice, ("timeOut", 3f), ("detachChildren", true));
    }

    static void MenuBowl()
    {
        var menuBowl = Object("menuBowl", new Vector3(0, 0, 5));
        Body(menuBowl);
        Add<menu_bowl>(menuBowl);
    }

    /// <summary>Parked apart behind the mat; the bowl's script moves it onto the mat at its Start.</summary>
    static GameObject Bowl(int number)
    {
        // Bowl 1 sits at x 994 and bowl 8 at x 1008, two apart on a row at z 960, while the jack
        // lies at z 1030.
        var bowl = Object("bowl" + number, new Vector3(992 + 2 * number, 1.19f, 960));
        // Sent with the crosshair where it starts, a bowl comes to rest a little short of the jack.
        Body(bowl, mass: 0.8f, drag: 1);
        return bowl;
    }

    static GameObject Object(string name, Vector3 position, float scale = 1)
    {
        var go = new GameObject(name);
        go.transform.position = position;
        go.transform.localScale = new Vector3(scale, scale, scale);
        named[name] = go;
        return go;
    }

    static GameObject Child(GameObject parent, string name, bool renderer)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(0, 0, 0);
        if (renderer) child.AddComponent<Renderer>();
        return child;
    }

    static void Body(GameObject go, float mass = 1, float drag = 0) =>
        go.AddComponent<Rigidbody>(body => { body.mass = mass; body.drag = drag; });

    static GameObject Camera(string name, Vector3 position)
    {
        var cam = Object(name, position);
        cam.AddComponent<UnityEngine.Camera>();
        return cam;
    }

    /// <summary>A GUI element at the screen's centre, as Unity places GUITextures.</summary>
    static GameObject Gui(string name, string art)
    {
        // Viewport-style coordinates: 0.5, 0.5 is the middle of the screen whatever its size.
        var go = Object(name, new Vector3(0.5f, 0.5f, 0));
        go.AddComponent<GUITexture>(gui => gui.texture = Texture(art));
        return go;
    }

    static GameObject Text(string name)
    {
        var go = Object(name, new Vector3(0.5f, 0.5f, 0));
        go.AddComponent<GUIText>();
        return go;
    }

    static T Add<T>(GameObject go, params (string field, object value)[] own) where T : MonoBehaviour =>
        go.AddComponent<T>(script => Wire(script, own));

    static void Wire(MonoBehaviour script, (string field, object value)[] own)
    {
        // Only public instance fields are wired; properties and non-public fields keep their
        // defaults.
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value = null;
            // If a name is given twice, the last pair wins.
            foreach (var (name, given) in own) if (name == field.Name) value = given;
            // A pair whose value is null counts as not given, so named is tried instead and a
            // field cannot be wired to null this way.
            if (value == null) named.TryGetValue(field.Name, out value);
            // A named GameObject given to a Component-typed field becomes that type's component on
            // it, e.g. a Rigidbody field named jack gets the jack's body.
            if (value is GameObject go && typeof(Component).IsAssignableFrom(field.FieldType)) value = go.GetComponent(field.FieldType);
            // A missing or wrongly typed value is skipped silently and the field keeps whatever it
            // held.
            if (value != null && field.FieldType.IsInstanceOfType(value)) field.SetValue(script, value);
        }
    }
}
