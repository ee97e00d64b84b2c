using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the player's scenes as the start program does: typed commands, then a look at the screen
/// and the objects. The game keeps its choices in statics, so each test starts from the defaults.
/// </summary>
public abstract class GameTest : IDisposable
{
    static GameTest() => Scenes.AddAll();

    readonly string prefs = Path.GetTempFileName();

    protected GameTest()
    {
        PlayerPrefs.path = prefs;
        UnityEngine.Random.seed = 7;
        Engine.Errors.Clear();
        Engine.Tilt(0);
        Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
        Time.timeScale = 1;
        showLogo.soundOnOff = 1;
        showLogo.playControl = "acceleration";
        GlobalDefinitions.Difficulty = 1;
        GlobalDefinitions.callClass = null;
        ResourcesLoad.intTimeGainedAtLevel = 0;
        callcs.signedIn = false;
        callcs.dashboardOpened = 0;
        callcs.scores.Clear();
        callcs.achievements.Clear();
    }

    public void Dispose()
    {
        File.Delete(prefs);
        Assert.Empty(Engine.Errors);
    }

    protected static string Run(params string[] lines)
    {
        var output = new StringWriter();
        foreach (string line in lines)
            Commands.Run(line, output);
        return output.ToString();
    }

    protected static void Load(string scene)
    {
        Engine.LoadLevel(scene);
        Run("wait 0.1");
    }

    /// <summary>Starts as the player does: through the menu, which signs in and hands the scripts the OpenFeint bridge, then to the named scene.</summary>
    protected static void Boot(string scene = null)
    {
        Program.Boot(scene);
        Run("wait 0.1");
    }

    /// <summary>The race after its countdown and speed ramp.</summary>
    protected static Car Race()
    {
        Boot("mainScene");
        Run("wait 7");
        return Find("Car").GetComponent<Car>();
    }

    protected static GameObject Find(string name) => Engine.SceneObjects.FirstOrDefault(g => g.name == name);

    protected static bool Shows(string text) => Engine.Shown.Any(d => d.text.Contains(text) || d.style == text);

    protected static string LabelAt(float x, float y) => Engine.Shown.Single(d => d.kind == "label" && d.rect.x == x && d.rect.y == y).text;

    protected static Vector3 Position(string name) => Find(name).transform.position;
}
