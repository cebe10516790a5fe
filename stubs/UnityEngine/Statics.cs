// Stand-in for Unity's static services (Time, Debug, Resources, PlayerPrefs, Application, Input, Screen, RenderSettings, SceneManager).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum SystemLanguage { ChineseSimplified, English }
    public enum KeyCode { Escape = 27 }

    public static class Time
    {
        internal static float dt;
        public static float time { get; internal set; }
        public static float deltaTime => Engine.inFixed ? fixedDeltaTime : dt;
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static T Load<T>(string path) where T : Object
        {
            string last = path.Substring(path.LastIndexOf('/') + 1);
            System.Type t = typeof(T);
            if (t == typeof(TextAsset))
            {
                string dir = Path.Combine(System.AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
                if (!Directory.Exists(dir)) return null;
                foreach (string f in Directory.GetFiles(dir, last + ".*"))
                    if (Path.GetFileNameWithoutExtension(f) == last) return (T)(Object)new TextAsset(File.ReadAllText(f)) { name = last };
                return null;
            }
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                // A lookup never misses here: each new path gets an empty object cached by that
                // path, where Unity returns null for a missing asset. For a component type, the
                // result is whatever GetComponent finds on that empty object.
                if (!prefabs.TryGetValue(path, out GameObject go) || !go)
                    prefabs[path] = go = new GameObject(last, true) { blank = true };
                return t == typeof(GameObject) ? (T)(Object)go : go.GetComponent<T>();
            }
            if (t.IsAbstract) return null;
            // Other types get a fresh instance named after the last segment of the path, not a
            // loaded asset, and Unity would return null when nothing exists at that path.
            var o = (T)System.Activator.CreateInstance(t, true);
            o.name = last;
            return o;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> data;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        // Values are kept as "i:5" or "s:text".
        static Dictionary<string, string> Data
        {
            get
            {
                if (data == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    data = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return data;
            }
        }

        static string Get(string key, char kind) => Data.TryGetValue(key, out string v) && v[0] == kind ? v.Substring(2) : null;

        public static int GetInt(string key, int defaultValue = 0) => Get(key, 'i') is string s ? int.Parse(s) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
        public static void SetInt(string key, int value) => Data[key] = "i:" + value;
        public static void SetString(string key, string value) => Data[key] = "s:" + value;
        public static void DeleteKey(string key) => Data.Remove(key);

        public static void DeleteAll()
        {
            Data.Clear();
            if (File.Exists(FilePath)) File.Delete(FilePath);
        }

        /// <summary>
        /// Only Save writes the file, whereas Unity also writes preferences to disk on its own when
        /// the application quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
        }
    }

    public static class Application
    {
        // As Unity on a desktop: the operating system's UI language. The game has tables for simplified
        // Chinese and English only, so every other language reads as English.
        public static SystemLanguage systemLanguage { get; set; } = IsSimplifiedChinese(CultureInfo.CurrentUICulture) ? SystemLanguage.ChineseSimplified : SystemLanguage.English;

        static bool IsSimplifiedChinese(CultureInfo culture)
        {
            for (; culture.Name != ""; culture = culture.Parent) if (culture.Name == "zh-Hans") return true;
            return false;
        }
        public static int targetFrameRate { get; set; } = -1;
        public static string persistentDataPath { get; set; } = Path.Combine(System.AppContext.BaseDirectory, "persistent");
        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool GetKeyUp(KeyCode key) => Engine.KeyUp(key);
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 750 by 1334 whatever the display, unlike Unity, which reports the
        /// current screen or window size.
        /// </summary>
        public static int width => 750;
        public static int height => 1334;
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static Color fogColor { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Deferred to the end of the current frame (Engine.Step).
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}
