/*
 * Builds the app's scene (or the wheel's) from plain objects, sets the scripts' public fields by
 * reflection, turns one-line commands into script calls and pointer, key or wait frames of
 * PlayerLoop, and describes the resulting screen as text. Build or BuildWheel must run before
 * PlayerLoop.Load, and Run, Describe and DescribeWheel only after it. Build fills items, figures
 * and answerText, which Describe reads later.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Does the engine's part for the scripts in src/: builds the scene that they look up by name,
/// wires their public fields as Unity's inspector would, and turns typed commands into input and
/// frames of the stubs' player loop. All behaviour comes from src/.
/// </summary>
public static class AppScene
{
    /// <summary>
    /// Each name is a prefix for the GUIManager fields category+"List" and category+"View" and for
    /// a script type named category+"View", so a name here without those fields makes Build throw.
    /// </summary>
    public static readonly string[] Categories = { "Animal", "Instrument", "Transport", "Thing" };
    /// <summary>
    /// Keys build panel names such as "KorObject" and scene keys such as "Animal_Object_Kor" minus
    /// the underscore before Object; values end clip names, so item 7 of Thing in English is
    /// "Thing7_en".
    /// </summary>
    static readonly Dictionary<string, string> languages = new Dictionary<string, string>
        { ["Kor"] = "ko", ["Eng"] = "en", ["Ch"] = "zh", ["Jp"] = "ja" };
    /// <summary>
    /// Index i-1 holds item i: the collider named "Object"+i in the category's view.
    /// </summary>
    static readonly Dictionary<string, GameObject[]> items = new Dictionary<string, GameObject[]>();
    /// <summary>
    /// The "obj" child of each item, the one with the Animator that Describe reads to tell which
    /// figures move.
    /// </summary>
    static readonly Dictionary<string, GameObject[]> figures = new Dictionary<string, GameObject[]>();
    static Text answerText;

    /// <summary>
    /// Parent is set before SetActive so that activeInHierarchy already reflects it; before Load,
    /// SetActive and AddComponent wake nothing.
    /// </summary>
    static GameObject Add(string name, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        if (parent != null) gameObject.transform.parent = parent.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// A square box centred at (x, 0); it holds a point when both offsets are at most size/2, so a
    /// size of 1 at x=6 covers 5.5 to 6.5.
    /// </summary>
    static GameObject AddCollider(string name, GameObject parent, float x, float size)
    {
        var gameObject = Add(name, parent);
        gameObject.transform.position = new Vector3(x, 0, 0);
        gameObject.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
        return gameObject;
    }

    static AudioClip[] Clips(params string[] names) => names.Select(n => new AudioClip(n)).ToArray();

    /// <summary>Sets each public field that the values name, as the inspector would.</summary>
    static void Wire(Component script, IDictionary<string, object> values)
    {
        // Fields without a matching key stay as they are; a value of the wrong type makes SetValue
        // throw.
        foreach (var field in script.GetType().GetFields())
            if (values.TryGetValue(field.Name, out var value)) field.SetValue(script, value);
    }

    /// <summary>Builds the scene; PlayerLoop.Load() then starts it.</summary>
    public static void Build()
    {
        // One map from field names to values, shared by every Wire call, so a script gets only the
        // keys added before it is wired.
        var scene = new Dictionary<string, object>();
        // One panel for each GUIManager field; the language buttons sit under ButtonCanvas.
        foreach (var field in typeof(GUIManager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            scene[field.Name] = Add(field.Name, field.Name.EndsWith("Btn") ? (GameObject)scene["ButtonCanvas"] : null, false);
        // Wired now, so ViewManager sees only the panels, not the clips, sources or category roots
        // added below.
        Wire(((GameObject)scene["ButtonCanvas"]).AddComponent<ViewManager>(), scene);
        // A child of AnswerCanvas, so it shows only while that canvas is active.
        scene["AnswerText"] = answerText = Add("AnswerText", (GameObject)scene["AnswerCanvas"]).AddComponent<Text>();
        scene["soundOffImage"] = Add("soundOffImage", null, false);
        scene["fxOffImage"] = Add("fxOffImage", null, false);

        foreach (var category in Categories)
        {
            var list = (GameObject)scene[category + "List"];
            // Thumbnails at x = 2, 4, … 30 with size 1, so neighbours never overlap and a tap hits
            // just one.
            for (int i = 1; i <= 15; i++) AddCollider("Object" + i, list, 2 * i, 1);

            var view = (GameObject)scene[category + "View"];
            var root = Add(category + "Object", view);
            scene[category] = root;
            var viewObject = Add("ViewObject", root);
            // A copy, so the per-category Object and sound keys don't leak into the shared scene
            // map.
            var fields = new Dictionary<string, object>(scene);
            items[category] = new GameObject[15];
            figures[category] = new GameObject[15];
            for (int i = 1; i <= 15; i++)
            {
                // All 15 items overlap at x = -3, so a tap there reaches the first active one, the
                // item the view is showing.
                var item = items[category][i - 1] = AddCollider("Object" + i, viewObject, -3, 2);
                // Animal figures sit one level deeper, under a "body" child of the item.
                var figure = figures[category][i - 1] = Add("obj", category == "Animal" ? Add("body", item) : item);
                figure.AddComponent<Animator>();
                fields["Object" + i] = figure;
                // Two clips per item, "_a" and "_b".
                fields["Obj" + i + "Sound"] = Clips(category + i + "_a", category + i + "_b");
            }
            Wire(view.AddComponent(typeof(GUIManager).Assembly.GetType(category + "View")), fields);
            // Covers -1 to 1, clear of the items at -4 to -2, so a drag there does not tap an
            // item.
            Wire(AddCollider("SwipeArea", view, 0, 2).AddComponent<ObjectMove>(), scene);

            foreach (var language in languages)
                scene[category + "Object_" + language.Key] =
                    Clips(Enumerable.Range(1, 15).Select(i => category + i + "_" + language.Value).ToArray());
        }

        foreach (var source in new[] { "soundAudioSource", "fxAudioSource", "objAudioSource", "wordAudioSource" })
            scene[source] = Add(source).AddComponent<AudioSource>();
        ((AudioSource)scene["soundAudioSource"]).clip = new AudioClip("music");
        scene["clickAC"] = new AudioClip("click");
        scene["buttonAC"] = new AudioClip("button");

        // Wired last, when the scene map holds every key; their Awake runs at PlayerLoop.Load.
        foreach (var type in new[] { typeof(GUIManager), typeof(SoundManager), typeof(ListManager), typeof(ObjectSound), typeof(AdMobManager), typeof(UnityAdsManager) })
            Wire(Add(type.Name).AddComponent(type), scene);
    }

    /// <summary>
    /// Builds the wheel's scene in place of the app's: a Wheel with its controller, scrollbar and
    /// DemoScroller, and three items beside it, each of which prints when it is chosen.
    /// </summary>
    public static void BuildWheel()
    {
        // Covers -1 to 1, clear of the items at x = 4, 6 and 8 with size 1.
        var wheel = AddCollider("Wheel", null, 0, 2);
        Wire(wheel.AddComponent<DemoScroller>(), new Dictionary<string, object>
            { ["wheelController"] = wheel.AddComponent<InfiniteWheel.InfiniteWheelController>(), ["scroll"] = wheel.AddComponent<Scrollbar>() });
        for (int i = 1; i <= 3; i++)
        {
            var item = AddCollider("Item" + i, null, 2 + 2 * i, 1);
            // Copied to a local so the handler prints this item's name.
            var name = item.name;
            var wheelItem = item.AddComponent<InfiniteWheel.InfiniteWheelItem>();
            wheelItem.onClick = () => Console.WriteLine("wheel: " + name + " chosen");
            Wire(item.AddComponent<InfiniteWheel.InfiniteWheelCollider>(), new Dictionary<string, object> { ["ruletaItem"] = wheelItem });
        }
    }

    /// <summary>What the wheel's scene shows now.</summary>
    public static string DescribeWheel()
    {
        var scroller = Object.FindObjectsOfType<DemoScroller>().First();
        // Invariant culture, so the numbers print as "0.6" rather than "0,6".
        return string.Format(CultureInfo.InvariantCulture, "wheel: offset {0}, scrollbar {1}", scroller.wheelController.offset, scroller.scroll.value);
    }

    /// <summary>
    /// Runs one command: click Type.Method [arg], tap Name, swipe Name dx, key Escape, wait seconds.
    /// Returns what a clicked method returns.
    /// </summary>
    public static object Run(string command)
    {
        // Repeated spaces are dropped; a blank command leaves no words and throws.
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "click":
                var parts = words[1].Split('.');
                var type = typeof(GUIManager).Assembly.GetType(parts[0]) ?? throw new ArgumentException("no component " + parts[0]);
                // Only components on active objects count, so a method on a hidden panel's script
                // can't be clicked.
                var target = Object.FindObjectsOfType(type).FirstOrDefault() ?? throw new ArgumentException("no active " + parts[0]);
                var method = type.GetMethod(parts[1]) ?? throw new ArgumentException("no method " + words[1]);
                // Zip stops at the shorter side: extra words are dropped, and too few leave Invoke
                // to throw on the count.
                var args = words.Skip(2).Zip(method.GetParameters(), (w, p) => Convert.ChangeType(w, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                // Without wrapping, the script's own exception reaches the caller and its message
                // is printed.
                var result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                // One frame for Update and calls due now; a delayed Invoke needs a later wait.
                PlayerLoop.RunFrame();
                return result;
            case "tap":
                // Two frames at one point: OnMouseDown, then OnMouseUp and OnMouseUpAsButton on
                // the same collider.
                var point = At(words[1]);
                PlayerLoop.Press(point);
                PlayerLoop.Release(point);
                return null;
            case "swipe":
                var from = At(words[1]);
                PlayerLoop.Press(from);
                // Released dx to the right: "swipe SwipeArea 2" presses at (0,0) and releases at
                // (2,0), outside the area, so only OnMouseUp is sent.
                PlayerLoop.Release(new Vector2(from.x + float.Parse(words[2], CultureInfo.InvariantCulture), from.y));
                return null;
            case "key":
                PlayerLoop.PressKey(Enum.Parse<KeyCode>(words[1]));
                return null;
            case "wait":
                PlayerLoop.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                return null;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
    }

    /// <summary>
    /// The first active collider with that name, so thumbnails and view items sharing "Object3"
    /// never clash while one side is hidden.
    /// </summary>
    static Vector2 At(string name) =>
        (Object.FindObjectsOfType<BoxCollider2D>().FirstOrDefault(c => c.name == name)
            ?? throw new ArgumentException("no active collider " + name)).transform.position;

    /// <summary>What the screen shows now.</summary>
    public static string Describe()
    {
        var gui = GUIManager.instance;
        // Names of the active GUIManager panels, in field order.
        var shown = typeof(GUIManager).GetFields().Where(f => f.FieldType == typeof(GameObject))
            .Select(f => (GameObject)f.GetValue(gui)).Where(o => o.activeInHierarchy).Select(o => o.name).ToList();
        // Language markers are panels named key+"Object", such as "EngObject".
        var markers = shown.Where(n => languages.Keys.Any(l => n == l + "Object")).ToList();
        var buttons = shown.Where(n => n.EndsWith("Btn")).ToList();
        var lines = new List<string>
        {
            "screen: " + string.Join(" ", shown.Except(markers).Except(buttons)),
            "language: " + Join(markers) + ", button: " + Join(buttons),
        };
        // Only views that are showing; each item counts as showing when active itself, and as
        // moving when its figure's Animator speed is not zero.
        foreach (var category in Categories.Where(c => ((GameObject)typeof(GUIManager).GetField(c + "View").GetValue(gui)).activeInHierarchy))
            lines.Add("view: " + category + " showing " + Join(items[category].Where(o => o.activeSelf).Select(o => o.name))
                + ", moving: " + Join(Enumerable.Range(0, 15).Where(i => figures[category][i].GetComponent<Animator>().speed != 0).Select(i => items[category][i].name)));
        if (gui.AnswerCanvas.activeInHierarchy)
            lines.Add("answer: " + answerText.text);
        var sound = SoundManager.instance;
        lines.Add("off images: " + Join(new[] { sound.soundOffImage, sound.fxOffImage }.Where(o => o.activeInHierarchy).Select(o => o.name)));
        return string.Join(Environment.NewLine, lines);
    }

    /// <summary>
    /// Prints "none" for an empty list.
    /// </summary>
    static string Join(IEnumerable<string> names) => names.Any() ? string.Join(" ", names) : "none";

    /// <summary>A clicked method's result as text.</summary>
    public static string Format(object result) =>
        result is System.Collections.IEnumerable list && !(result is string) ? string.Join(" ", list.Cast<object>()) : result.ToString();
}
