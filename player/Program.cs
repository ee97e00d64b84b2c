// The start: what Unity's iPhone player does for this game. It builds the scenes (Scenes.cs),
// loads build scene 0, goes on to the scene named on the command line, and plays it from typed commands.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        PlayerPrefs.path = "playerprefs.txt";
        // The same random numbers each run, so that a typed session plays the same way again.
        UnityEngine.Random.seed = 1;
        Scenes.AddAll();
        Boot(args.Length > 0 ? args[0] : null);
        string line;
        while ((line = Console.ReadLine()) != null)
            Commands.Run(line, Console.Out);
    }

    /// <summary>
    /// Loads build scene 0, as the phone does. A named scene is loaded once the menu has started:
    /// on the phone every scene is reached after the menu, which signs in and hands the scripts the
    /// OpenFeint bridge that later scenes read.
    /// </summary>
    public static void Boot(string scene)
    {
        Engine.LoadLevel(0);
        if (scene == null)
            return;
        while (Engine.SceneName != "showlogo")
            Engine.Frame();
        Engine.Frame();
        Engine.LoadLevel(scene);
    }
}
