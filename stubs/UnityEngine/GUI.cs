// Stands in for the engine: the immediate-mode GUI. Nothing is drawn: each control adds a line to
// the frame's screen text, and takes the click, the typed text or the slider value that the
// start gives the frame.
using System;

namespace UnityEngine {
    public class GUISkin {
    }

    public class GUIStyleState {
        public Color textColor = Color.black;
    }

    public class GUIStyle {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState();

        /// <summary>
        /// A style named by a string is the skin's style of that name.
        /// </summary>
        public static implicit operator GUIStyle(string name) {
            return new GUIStyle { name = name };
        }
    }

    public static class GUI {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static Color color = Color.white;

        /// <summary>
        /// The window's function runs at once.
        /// </summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) {
            Engine.Draw("window", id + " " + text);
            func(id);
            return clientRect;
        }

        public static void Label(Rect position, string text, GUIStyle style = null) {
            Engine.Draw("label", text);
        }

        public static void BeginGroup(Rect position) {
        }

        public static void EndGroup() {
        }

        public static void DragWindow(Rect position) {
        }
    }

    public static class GUILayout {
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text) {
            return GUI.Window(id, screenRect, func, text);
        }

        public static void Space(float pixels) {
        }

        public static void FlexibleSpace() {
        }

        public static void BeginHorizontal() {
        }

        public static void EndHorizontal() {
        }

        public static void BeginVertical() {
        }

        public static void EndVertical() {
        }

        public static void Label(string text, GUIStyle style = null) {
            Engine.Draw("label", text);
        }

        public static bool Button(string text, GUIStyle style = null) {
            Engine.Draw("button", text);
            return Engine.Clicked(text);
        }

        public static bool Toggle(bool value, string text) {
            Engine.Draw("toggle", (value ? "[x] " : "[ ] ") + text);
            return Engine.Clicked(text) ? !value : value;
        }

        public static int Toolbar(int selected, string[] texts) {
            Engine.Draw("toolbar", string.Join(" | ", texts));
            int clicked = Array.FindIndex(texts, Engine.Clicked);
            return clicked >= 0 ? clicked : selected;
        }

        /// <summary>
        /// The result is clamped between the two ends.
        /// </summary>
        public static float HorizontalSlider(float value, float leftValue, float rightValue) {
            value = Math.Clamp(Engine.Slid(value), leftValue, rightValue);
            Engine.Draw("slider " + Engine.sliders, value);
            return value;
        }

        public static string TextField(string text) {
            text = Engine.typed ?? text;
            Engine.typed = null;
            Engine.Draw("text field", "[" + text + "]");
            return text;
        }
    }

    public static class Screen {
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Cursor {
        public static bool visible { get; set; } = true;
    }
}
