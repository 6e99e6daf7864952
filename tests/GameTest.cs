using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Play;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game through play's scenes, from its own PlayerPrefs file.
public abstract class GameTest : IDisposable
{
    protected readonly List<string> Printed = new List<string>();
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Output = Printed.Add;
        ReklamScript.Banner = false;
    }

    // Starts at the first scene, or at the one named.
    protected static void Start(string scene = null) => Game.Start(scene);

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Game.Do(line);
    }

    protected static string Look() => Game.Look();

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    public void Dispose()
    {
        Engine.Output = Console.WriteLine;
        File.Delete(prefs);
    }
}
