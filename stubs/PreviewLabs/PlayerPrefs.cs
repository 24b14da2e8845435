// Small working replacement of PreviewLabs' PlayerPrefs, for the calls GameData makes: the values live in
// memory, are read from one file under Application.persistentDataPath on first use and written there by
// Flush, so they survive a restart. A missing key gives 0, 0f, "" or false.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace PreviewLabs {
    public static class PlayerPrefs {
        private static Dictionary<string, string> values;

        private static string path { get { return Path.Combine(UnityEngine.Application.persistentDataPath, "PlayerPrefs.json"); } }
        private static Dictionary<string, string> load() {
            if (values == null) {
                values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
            }
            return values;
        }
        private static string get(string key) {
            string value;
            return load().TryGetValue(key, out value) ? value : null;
        }
        public static bool HasKey(string key) { return load().ContainsKey(key); }
        public static void SetInt(string key, int value) { load()[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { load()[key] = value.ToString("R", CultureInfo.InvariantCulture); }
        public static void SetString(string key, string value) { load()[key] = value; }
        public static void SetBool(string key, bool value) { load()[key] = value.ToString(); }
        public static int GetInt(string key) { return get(key) == null ? 0 : int.Parse(get(key), CultureInfo.InvariantCulture); }
        public static float GetFloat(string key) { return get(key) == null ? 0f : float.Parse(get(key), CultureInfo.InvariantCulture); }
        public static string GetString(string key) { return get(key) ?? string.Empty; }
        public static bool GetBool(string key) { return get(key) == bool.TrueString; }
        public static void Flush() {
            Directory.CreateDirectory(UnityEngine.Application.persistentDataPath);
            File.WriteAllText(path, JsonSerializer.Serialize(load()));
        }
    }
}
