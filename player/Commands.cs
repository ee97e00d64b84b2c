// The player's commands, one a line: the game's touchscreen, tilt and keyboard, and a look at the
// screen. wait SECONDS · tap X Y · tilt A · type TEXT · show · where NAME
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Commands
{
    /// <summary>
    /// Parsed with the invariant culture, so "0.5" reads the same on any machine and "0,5" throws,
    /// which Run prints as an error.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    public static void Run(string line, TextWriter output)
    {
        // Splitting at the first space only keeps the rest whole, so type keeps its spaces and
        // where can name objects with spaces; a trailing \r from a CRLF line is dropped.
        string[] words = line.TrimStart().TrimEnd('\r').Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        try
        {
            switch (words[0])
            {
                case "":
                    break;
                case "wait":
                    // Seconds become a frame count rounded to the nearest whole frame, so a wait
                    // shorter than half a frame asks for zero frames.
                    Engine.RunFrames((int)Math.Round(Number(rest) / Engine.FrameTime));
                    break;
                case "tap":
                    // A missing second number throws on xy[1] and is reported by the catch below.
                    string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    Engine.Tap(Number(xy[0]), Number(xy[1]));
                    Engine.Frame();
                    break;
                case "tilt":
                    Engine.Tilt(Number(rest));
                    break;
                case "type":
                    Engine.Type(rest);
                    Engine.Frame();
                    break;
                case "show":
                    Show(output);
                    break;
                case "where":
                    GameObject found = Engine.SceneObjects.FirstOrDefault(g => g.name == rest);
                    // Only the first clip found playing is reported; an object without an
                    // Animation gives no clip.
                    AnimationState clip = found?.animation?.Cast<AnimationState>().FirstOrDefault(c => found.animation.IsPlaying(c.name));
                    output.WriteLine(found == null ? "no " + rest : $"{rest} {found.transform.position}" + (clip != null ? " playing " + clip.name : ""));
                    break;
                default:
                    output.WriteLine("unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            output.WriteLine("error: " + e);
        }
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("scene " + (Engine.ShownScene ?? Engine.SceneName));
        foreach (Drawn item in Engine.Shown)
            output.WriteLine("  " + item);
    }
}
