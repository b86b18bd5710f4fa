// Stands in for the engine: the preferences, kept as key=value lines in one plain text file that
// the start names.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
    /// <summary>
    /// Nothing reaches the file except through Save; Unity also writes preferences when the
    /// application quits, and this stub does not.
    /// </summary>
    public static class PlayerPrefs {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        /// <summary>
        /// Reads what an earlier run saved in this file, if anything; Save writes back to it.
        /// </summary>
        public static void Open(string path) {
            file = path;
            values.Clear();
            if (File.Exists(path)) {
                foreach (var line in File.ReadAllLines(path)) {
                    int equals = line.IndexOf('=');
                    if (equals > 0) {
                        values[line.Substring(0, equals)] = line.Substring(equals + 1);
                    }
                }
            }
        }

        public static void Save() {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static bool HasKey(string key) {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0) {
            return values.TryGetValue(key, out var value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f) {
            return values.TryGetValue(key, out var value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float result) ? result : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "") {
            return values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value) {
            values[key] = value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static void SetString(string key, string value) {
            values[key] = value;
        }
    }
}
