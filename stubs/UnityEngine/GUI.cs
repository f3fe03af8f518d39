// Stand-in for the Unity engine, which can't be had here: the immediate-mode GUI. A click from
// the host is a point for one frame; the GUI keeps a record of what the last pass drew.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;
        public static Color color = new Color(1, 1, 1, 1);
        // What the last GUI pass drew, in order: kind, name (texture, text or style) and rect.
        public static readonly List<(string Kind, string Name, Rect Rect)> Drawn = new List<(string, string, Rect)>();
        internal static (float X, float Y)? click;

        public static bool Button(Rect rect, string text) => Button(rect, text, (GUIStyle)null);
        public static bool Button(Rect rect, Texture image, GUIStyle style) => Button(rect, "", style);

        public static bool Button(Rect rect, string text, GUIStyle style)
        {
            Drawn.Add(("button", text != "" ? text : style?.name, rect));
            if (click is (float x, float y) && rect.Contains(x, y))
            {
                click = null;
                return true;
            }
            return false;
        }

        public static void DrawTexture(Rect rect, Texture image) => Drawn.Add(("texture", image?.name, rect));
        public static void DrawTexture(Rect rect, Texture image, ScaleMode mode, bool alphaBlend, float aspect) => DrawTexture(rect, image);
        public static void Label(Rect rect, string text, GUIStyle style) => Drawn.Add(("label", text, rect));
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
        public GUIStyle horizontalSlider = new GUIStyle();
        public GUIStyle horizontalSliderThumb = new GUIStyle();
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public float fixedWidth, fixedHeight;
    }

    public enum ScaleMode { StretchToFill }

    public class GUIText : Component { }
}
