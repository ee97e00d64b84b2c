// Stand-in for Unity 3's immediate-mode GUI (UnityEngine.GUI, GUIStyle, GUISkin). Each frame OnGUI
// runs once for a pending tap, once for layout and once for repaint (Event.current.type tells
// which). A button returns true only in the tap pass, for the first button drawn that holds the
// tap; groups and windows shift the coordinates. What the repaint pass draws is what the screen
// shows (Engine.Shown).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public string name = "";

        public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
    }

    public class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

        public GUIStyle GetStyle(string styleName) =>
            styles.TryGetValue(styleName, out GUIStyle style) ? style : styles[styleName] = new GUIStyle { name = styleName };
    }

    /// <summary>One thing on the screen: label, box, button, window, textfield, guitexture or text.</summary>
    public sealed class Drawn
    {
        public string kind, text, style;
        public Rect rect;

        public override string ToString() => $"{kind} {rect}" + (text != "" ? $" \"{text.Replace("\n", "|")}\"" : "") + (style != "" ? $" [{style}]" : "");
    }

    public enum EventType { MouseDown, Layout, Repaint }

    /// <summary>The GUI event that the current OnGUI pass handles.</summary>
    public class Event
    {
        public EventType type;

        public static Event current { get; private set; }

        internal static void Set(EventType type) => current = new Event { type = type };
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin currentSkin = defaultSkin;
        static Vector2? tapPoint;
        static float offsetX, offsetY;
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static List<Drawn> drawing = new List<Drawn>();

        public static GUISkin skin { get => currentSkin; set => currentSkin = value ? value : defaultSkin; }

        /// <summary>
        /// Stored only: Place never applies it, whereas Unity transforms all GUI drawing and hit
        /// tests by GUI.matrix.
        /// </summary>
        public static Matrix4x4 matrix { get; set; }

        // Runs the frame's OnGUI passes and returns what the repaint pass drew.
        internal static List<Drawn> Draw(Vector2? tap)
        {
            if (tap.HasValue)
                Pass(tap, EventType.MouseDown);
            Pass(null, EventType.Layout);
            drawing = new List<Drawn>();
            Pass(null, EventType.Repaint);
            return drawing;
        }

        static void Pass(Vector2? tap, EventType type)
        {
            tapPoint = tap;
            Event.Set(type);
            offsetX = offsetY = 0;
            groups.Clear();
            Engine.Broadcast("OnGUI");
        }

        static Rect Place(Rect r) => new Rect(r.x + offsetX, r.y + offsetY, r.width, r.height);

        static void Record(string kind, Rect r, string text, GUIStyle style)
        {
            if (Event.current.type == EventType.Repaint)
                drawing.Add(new Drawn { kind = kind, rect = Place(r), text = text ?? "", style = style?.name ?? "" });
        }

        public static bool Button(Rect position, string text) => Button(position, text, "button");

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Record("button", position, text, style);
            // A button returns true in the pass that handles the tap, which here is a MouseDown
            // pass; Unity's GUI.Button reports the click on mouse up.
            if (tapPoint is Vector2 point && Place(position).Contains(point))
            {
                tapPoint = null;
                return true;
            }
            return false;
        }

        public static void Label(Rect position, string text, GUIStyle style) => Record("label", position, text, style);

        public static void Label(Rect position, Texture image) => Record("label", position, "", image?.name);

        public static void Box(Rect position, string text, GUIStyle style) => Record("box", position, text, style);

        public static string TextField(Rect position, string text, int maxLength)
        {
            if (Engine.typed != null)
            {
                text += Engine.typed;
                Engine.typed = null;
                text = text.Length > maxLength ? text.Substring(0, maxLength) : text;
            }
            Record("textfield", position, text, null);
            return text;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) => Window(id, clientRect, func, text, "window");

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            Record("window", clientRect, text, style);
            BeginGroup(clientRect);
            func(id);
            EndGroup();
            return clientRect;
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(new Vector2(offsetX, offsetY));
            offsetX += position.x;
            offsetY += position.y;
        }

        public static void EndGroup()
        {
            Vector2 previous = groups.Pop();
            offsetX = previous.x;
            offsetY = previous.y;
        }

        /// <summary>
        /// Empty here; Unity brings the window to the front.
        /// </summary>
        public static void FocusWindow(int windowID)
        {
        }

        /// <summary>
        /// Empty here, so no control gets a name; Unity names the next control so that FocusControl
        /// can give it keyboard focus.
        /// </summary>
        public static void SetNextControlName(string name)
        {
        }

        public static void FocusControl(string name)
        {
        }
    }
}
