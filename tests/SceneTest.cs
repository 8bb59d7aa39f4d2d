using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in, the singletons and PlayerPrefs are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a freshly unloaded scene and cleared PlayerPrefs, builds the scene
/// through the start's own code and drives it with the start's commands.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter speaker = Console.Out;
    readonly StringWriter printed = new StringWriter();

    protected SceneTest()
    {
        Console.SetOut(printed);
        PlayerPrefs.DeleteAll();
        Start("en_US.UTF-8");
    }

    public void Dispose() => Console.SetOut(speaker);

    protected static void Start(string lang)
    {
        PlayerLoop.Unload();
        Environment.SetEnvironmentVariable("LANG", lang);
        AppScene.Build();
        PlayerLoop.Load();
    }

    protected static object Run(params string[] commands)
    {
        object result = null;
        foreach (var command in commands) result = AppScene.Run(command);
        return result;
    }

    /// <summary>Everything printed (sounds, ads) since the last call.</summary>
    protected string Printed()
    {
        var text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    protected static GUIManager Gui => GUIManager.instance;

    protected static void Open(string category, int item) =>
        Run("click GUIManager.onListObject", "click ListManager.ObjectView " + category, "wait 0.1", "tap Object" + item);

    static Transform Item(string category, int item) =>
        GameObject.Find(category + "Object").transform.Find("ViewObject").Find("Object" + item);

    protected static int[] Visible(string category) =>
        Enumerable.Range(1, 15).Where(i => Item(category, i).gameObject.activeSelf).ToArray();

    protected static Animator Figure(string category, int item) =>
        (category == "Animal" ? Item(category, item).Find("body") : Item(category, item)).Find("obj").GetComponent<Animator>();
}
