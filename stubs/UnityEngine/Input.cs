// Stands in for the engine: keyboard and mouse input as the start feeds it, and the fixed time
// step of its frames.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public enum KeyCode {
        None, Backslash, Slash, Question, Space, Return, Escape, S, D,
        UpArrow, DownArrow, LeftArrow, RightArrow, LeftShift, Mouse0
    }

    public static class Input {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        internal static void Next(IEnumerable<KeyCode> keys) {
            heldBefore = held;
            held = new HashSet<KeyCode>(keys);
        }

        /// <summary>
        /// The key's KeyCode name, ignoring case, such as "s", "space" or "LeftShift"; None for
        /// any other name.
        /// </summary>
        public static KeyCode Key(string name) {
            return Enum.TryParse(name, true, out KeyCode key) && Enum.IsDefined(key) && !char.IsDigit(name[0]) ? key : KeyCode.None;
        }

        public static bool GetKey(KeyCode key) {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key) {
            return held.Contains(key) && !heldBefore.Contains(key);
        }

        public static bool GetKeyDown(string name) {
            return GetKeyDown(Key(name));
        }

        public static bool GetMouseButton(int button) {
            return GetKey(KeyCode.Mouse0 + button);
        }
    }

    public static class Time {
        public static float time { get; internal set; }
        internal static float levelStart;

        public static float deltaTime => Engine.Step;
        public static float realtimeSinceStartup => time;
        public static float timeSinceLevelLoad => time - levelStart;
    }
}
