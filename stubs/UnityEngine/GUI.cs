// Stand-in for the Unity engine (UnityEngine.dll): the immediate-mode GUI, recorded as plain text lines instead of
// drawn. GUI.lines holds what the latest OnGUI pass drew; the host clicks a button with GUILayout.Click.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        static readonly List<string> s_Lines = new List<string>();

        static GUI() { EngineLoop.LateFrame += s_Lines.Clear; }

        /// <summary>The lines drawn by the latest frame's OnGUI calls, as "Label: text" or "Button: text".</summary>
        public static List<string> lines { get { return s_Lines; } }

        public static Color color { get; set; } = Color.white;

        internal static void Record(string line) { s_Lines.Add(line); }

        public static void Label(Rect position, string text, GUIStyle style) { Record("Label: " + text); }
    }

    public static class GUILayout
    {
        static readonly List<string> s_Clicks = new List<string>();

        /// <summary>The host's click: the next Button drawn with this text returns true.</summary>
        public static void Click(string text) { s_Clicks.Add(text); }

        public static void Label(string text, params GUILayoutOption[] options) { GUI.Record("Label: " + text); }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            GUI.Record("Button: " + text);
            return s_Clicks.Remove(text);
        }
    }

    public sealed class GUILayoutOption { }

    public partial class GUIStyle
    {
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }

    public partial class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; }
    }
}
