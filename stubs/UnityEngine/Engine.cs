// Stand-in for the Unity engine, not the engine itself: the host's side of it, which the example
// drives. It holds the one scene's objects, the game clock, the pending Invoke calls and a record
// of what the scripts asked the engine to do (sounds played, the address opened, the scene loaded).
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's global state. NewScene starts a launch from a clean state, with PlayerPrefs read
    /// again from its file; RunInvokes runs the Invoke calls whose time has come, in time order.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Game time in seconds since the scene was loaded. The host moves it on, frame by frame.
        /// </summary>
        public static double time;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<AudioClip> played = new List<AudioClip>();
        public static string openedURL;
        public static string loadedScene;

        static readonly List<(double at, long order, MonoBehaviour target, string method)> pending = new List<(double, long, MonoBehaviour, string)>();
        static long order;

        public static void NewScene()
        {
            time = 0;
            objects.Clear();
            played.Clear();
            openedURL = null;
            loadedScene = null;
            pending.Clear();
            PlayerPrefs.Load();
        }

        public static void Schedule(MonoBehaviour target, string method, float seconds)
        {
            pending.Add((time + seconds, order++, target, method));
        }

        /// <summary>
        /// Runs, earliest first, every pending call that is due by now, including those that the
        /// calls themselves schedule for no later than now. A millionth of a second of slack keeps
        /// a float delay such as 0.18f on the frame it names.
        /// </summary>
        public static void RunInvokes()
        {
            while (true)
            {
                List<(double at, long order, MonoBehaviour target, string method)> due = pending.Where(p => p.at <= time + 1e-6).OrderBy(p => p.at).ThenBy(p => p.order).Take(1).ToList();
                if (due.Count == 0)
                {
                    return;
                }
                pending.Remove(due[0]);
                due[0].target.GetType().GetMethod(due[0].method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(due[0].target, null);
            }
        }
    }
}
