// Stand-in for Unity's immediate-mode GUI: GUI.Label collects the labels drawn in OnGUI, with GUIStyle and TextAnchor.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>The texts of the labels drawn in the current OnGUI pass; the host clears it before each pass.</summary>
        internal static readonly List<string> Labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style) { Labels.Add(text); }
    }
}
