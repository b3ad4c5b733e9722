// Test helper: starts the game from the start for each test, runs the example's typed commands, and
// reads what the game printed. The engine is static, so tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    static Game()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(Path.GetTempPath(), "playerprefs-tests-" + Environment.ProcessId));
    }

    /// <summary>A fresh start: the splash, the main menu after 3 s, then the room whose button is named.</summary>
    public static void Start(string room = null)
    {
        Host.Reset();
        Scenes.Start();
        Run("wait 3");
        if (room != null) Run("tap " + room + " LoadScene");
    }

    /// <summary>Runs the commands; returns the lines that the game printed meanwhile.</summary>
    public static string[] Run(params string[] commands)
    {
        int from = Host.Lines.Count;
        foreach (string command in commands) Assert.Null(Commands.Run(command));
        return Host.Lines.Skip(from).ToArray();
    }

    public static string Show(string name) { return Commands.Run("show " + name); }

    public static GameObject Find(string name) { return Commands.Find(name); }

    public static T Get<T>(string name) { return Find(name).GetComponent<T>(); }

    public static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
}
