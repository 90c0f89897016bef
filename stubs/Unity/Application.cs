// Stand-in for Unity's Application, PlayerPrefs, Resources and Debug: only the members that the
// game's scripts call. UNITY_PERSISTENT_DATA_PATH moves persistentDataPath (the tests use a fresh one).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer = 13,
        Android = 11,
    }

    public static class Application
    {
        internal static bool quitting;

        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static RuntimePlatform platform
        {
            // Always LinuxPlayer here, unlike Unity, which reports the platform the game actually
            // runs on.
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static string version
        {
            // Taken from the assembly version here, unlike Unity, which returns the version set in
            // the player settings.
            get { return typeof(Application).Assembly.GetName().Version.ToString(3); }
        }

        /// <summary>Ends PlayerLoop.Run's frames.</summary>
        public static void Quit()
        {
            quitting = true;
        }
    }

    /// <summary>Kept as JSON in persistentDataPath/PlayerPrefs.json, read on each get and written on each set.</summary>
    public static class PlayerPrefs
    {
        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        static Dictionary<string, string> Read()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
                : new Dictionary<string, string>();
        }

        static void Write(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(prefs));
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Write(key, value);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            // Values share one string map here, so SetString("k", "5") then GetInt("k") gives 5;
            // Unity keeps the types apart.
            return int.TryParse(GetString(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Write(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            float value;
            return float.TryParse(GetString(key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Write(key, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }

    /// <summary>There is no art here: each load gives a blank placeholder named after its path.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            // Never null here, unlike Unity, which returns null for a path with no asset.
            T asset = typeof(T) == typeof(GameObject)
                ? (T)(Object)new GameObject(path, false)
                : (T)Activator.CreateInstance(typeof(T), true);
            asset.name = path;
            return asset;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        internal static void LogException(Exception exception)
        {
            Console.WriteLine(exception);
        }
    }
}
