using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program afresh in a scene, with empty prefs and its log in a temp folder.</summary>
static class Game
{
    static readonly string folder = Directory.CreateTempSubdirectory("game-tests").FullName;
    static readonly string prefs = Path.Combine(folder, "PlayerPrefs.txt");
    public static readonly string Log = Path.Combine(folder, "Player.log");

    static Game()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        Environment.SetEnvironmentVariable("PLAYERLOG", Log);
    }

    static long logStart;

    public static void Start(string scene)
    {
        UnityEngine.Debug.Flush();
        logStart = File.Exists(Log) ? new FileInfo(Log).Length : 0;
        File.Delete(prefs);
        UnityEngine.Random.InitState(1);
        Program.Start(scene);
    }

    /// <summary>Starts again in a scene, keeping what the last run saved.</summary>
    public static void Restart(string scene)
    {
        Program.Quit();
        Program.Start(scene);
    }

    public static void Run(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    public static GameObject Object(string name) => Program.Find(name);

    public static T Get<T>(string name) => Program.Find(name).GetComponent<T>();

    public static GameManager Manager => Get<GameManager>("GameController");

    public static PlayerController Player => Get<PlayerController>("Player");

    /// <summary>What the game logged since the last Start.</summary>
    public static string LogText()
    {
        UnityEngine.Debug.Flush();
        using var stream = new FileStream(Log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        stream.Position = logStart;
        return new StreamReader(stream).ReadToEnd();
    }
}

static class Pools
{
    /// <summary>Pulls a pooled object and places it, as a spawner does.</summary>
    public static GameObject Spawn(string pool, float x, float y)
    {
        GameObject obj = ObjectPoolManager.PullObject(pool);
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    public static System.Collections.Generic.List<GameObject> Active(string name) =>
        System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(Engine.Objects, g => g.name == name + "(Clone)" && g.activeInHierarchy));
}
