using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static world, as Unity's is: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a level through the player's builders and plays the player's commands, keeping what is printed.</summary>
static class Game
{
    private static StringWriter log = new StringWriter();

    public static void Load(int level)
    {
        Levels.Register();
        log = new StringWriter();
        Engine.Out = log;
        Engine.Load(level);
    }

    /// <summary>Runs the commands and returns the lines they printed.</summary>
    public static string[] Do(params string[] commands)
    {
        return Call(() =>
        {
            foreach (var command in commands)
            {
                Player.Run(command);
            }
        });
    }

    /// <summary>Runs action and returns the lines it printed.</summary>
    public static string[] Call(Action action)
    {
        int start = log.GetStringBuilder().Length;
        Engine.Out = log;
        action();
        return log.ToString().Substring(start).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
    }

    public static GameObject Find(string name) { return Engine.Named(name); }
    public static T Get<T>(string name) where T : Component { return Engine.Named(name).GetComponent<T>(); }
    public static clickmanager Clicks { get { return Get<clickmanager>("ClickManager"); } }
    public static globalvars Globals { get { return Get<globalvars>("ClickManager"); } }
    public static string OverText { get { return Get<GUIText>("overText").text; } }
}
