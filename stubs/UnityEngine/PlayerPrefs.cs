// Stand-in for the Unity engine, not the engine itself: saved values, the opened address and the
// scene asked for. PlayerPrefs keeps its values in a file, one "KEY=value" a line, at the path in
// the environment variable PLAYERPREFS_PATH, else in the user's local application data folder.
namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "RoomEscape", "PlayerPrefs.txt");
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Writes every value to the file, for the next launch to load.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllLines(FilePath, values.Select(v => v.Key + "=" + v.Value));
        }

        /// <summary>
        /// Drops what is held and reads the file again, as a new launch does.
        /// </summary>
        public static void Load()
        {
            values.Clear();
            if (File.Exists(FilePath))
            {
                foreach (string[] pair in File.ReadAllLines(FilePath).Select(l => l.Split('=')))
                {
                    values[pair[0]] = int.Parse(pair[1]);
                }
            }
        }
    }

    public static class Application
    {
        /// <summary>
        /// Records the address; nothing is opened.
        /// </summary>
        public static void OpenURL(string url)
        {
            Engine.openedURL = url;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Records the scene asked for; no other scene exists here.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.loadedScene = sceneName;
        }
    }
}
