// The start: what Unity's iPhone player does for this game. It builds the scenes (Scenes.cs),
// loads build scene 0 or the scene named on the command line, and plays it from typed commands.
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
        Engine.LoadLevel(args.Length > 0 ? args[0] : 0);
        string line;
        while ((line = Console.ReadLine()) != null)
            Commands.Run(line, Console.Out);
    }
}
