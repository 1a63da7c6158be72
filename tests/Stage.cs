using System;
using System.IO;
using System.Linq;
using CnControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Sets the stand-in engine's stage for a test: a fresh scene, fresh prefs and the objects a job needs.</summary>
static class Stage
{
    /// <summary>A new scene of that name, nothing saved, the scripts' statics as at a first start.</summary>
    public static void Fresh(string scene = "Level1")
    {
        PlayerPrefs.DeleteAll();
        Menu();
        Engine.Load(scene);
        Time.timeScale = 1;
        CnInputManager.SetAxis("Horizontal", 0);
        CnInputManager.SetAxis("Vertical", 0);
        shooting.bulletnumber = 10;
        movement.gameiscompletad = movement.ad = movement.oldalnézet = false;
        nulllife.okunderstand = enemyspwan.enemyspwanactivator = false;
        enemyhealth.enemyisalive = true;
    }

    /// <summary>A menu scene whose buttonmanager has started, reading the saved progress.</summary>
    public static buttonmanager Menu(string scene = "menu")
    {
        Engine.Load(scene);
        var buttons = Add<buttonmanager>("buttons");
        Engine.Frame();
        return buttons;
    }

    public static T Add<T>(string name, string tag = "Untagged") where T : Component, new() =>
        new GameObject(name) { tag = tag }.AddComponent<T>();

    /// <summary>Something of that tag to touch: a trigger's collider, or a contact's collision.</summary>
    public static Collider Thing(string tag) => Add<Collider>(tag, tag);

    public static Collision Hit(string tag) => new Collision(new GameObject(tag) { tag = tag });

    public static string Scene() => SceneManager.GetActiveScene().name;

    public static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True((expected - actual).magnitude < 1e-4f, $"expected {expected}, got {actual}");

    public static int Count(string name) => Engine.scene.Count(o => o.name == name);

    public static string Output(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }
}
