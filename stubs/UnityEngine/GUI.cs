// Plain stand-in of the Unity engine's immediate GUI (not the engine): no renderer. Each call records what
// it would draw in GUI.drawn, which holds the last frame: the host's part prints it and the tests read it.
using System.Collections.Generic;

namespace UnityEngine {
    public class Drawn {
        public string kind;
        public string text;
        public Rect rect;
        public Rect texCoords;
        public float angle;
        public Vector2 pivot;
        public override string ToString() {
            string s = kind + " " + text + " " + rect;
            if (kind == "texture" && (texCoords.x != 0f || texCoords.width != 1f)) {
                s += " cell " + texCoords;
            }
            return angle != 0f ? s + " rotated " + angle + " around " + pivot : s;
        }
    }

    public static class GUI {
        public static GUISkin skin;
        public static readonly List<Drawn> drawn = new List<Drawn>();
        internal static float angle;
        internal static Vector2 pivot;

        internal static void begin() {
            drawn.Clear();
            angle = 0f;
        }
        private static void record(string kind, string text, Rect position, Rect texCoords) {
            drawn.Add(new Drawn { kind = kind, text = text, rect = position, texCoords = texCoords, angle = angle, pivot = pivot });
        }
        public static void DrawTexture(Rect position, Texture image) {
            record("texture", image ? image.name : null, position, new Rect(0f, 0f, 1f, 1f));
        }
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) {
            record("texture", image ? image.name : null, position, texCoords);
        }
        public static void Label(Rect position, string text) { record("label", text, position, default(Rect)); }
        public static void Box(Rect position, string text) { record("box", text, position, default(Rect)); }
        // the one field on the screen has the focus: it takes the characters typed this frame
        public static string TextField(Rect position, string text, int maxLength) {
            foreach (char c in Input.typed) {
                if (c == '\b') {
                    text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
                } else if (text.Length < maxLength) {
                    text += c;
                }
            }
            Input.typed = string.Empty;
            record("field", text, position, default(Rect));
            return text;
        }
    }

    public static class GUIUtility {
        // every pivot the scripts turn around is one point, so the turns add up
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
            GUI.angle += angle;
            GUI.pivot = pivotPoint;
        }
    }
}
