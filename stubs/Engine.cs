// Stand-in for the Unity player loop, which isn't rebuilt. It keeps the loaded scene's objects,
// runs Start, Update and Invoke on their behaviours frame by frame, loads scenes by name through
// the builders that the start registers, and writes what a player would see to the console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        // Keys pressed in the coming frame.
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static bool Quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string pendingScene;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour target, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static double now;
        static bool building;

        public static void Log(object line)
        {
            if (!building)
            {
                Console.WriteLine(line);
            }
        }

        // Runs one frame of dt seconds; input runs after Start and before Update, as a UI click does.
        public static void Frame(float dt, Action input = null)
        {
            Time.deltaTime = dt * Time.timeScale;
            now += Time.deltaTime;
            foreach (var invoke in invokes.Where(i => i.at <= now).ToList())
            {
                invokes.Remove(invoke);
                Call(invoke.target, invoke.method);
            }
            var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in live.Where(started.Add))
            {
                Call(behaviour, "Start");
            }
            input?.Invoke();
            foreach (MonoBehaviour behaviour in live.Where(b => b.enabled && b.gameObject.activeSelf))
            {
                Call(behaviour, "Update");
            }
            Keys.Clear();
            if (pendingScene != null)
            {
                Load();
            }
        }

        internal static void Invoke(MonoBehaviour target, string method, float time)
        {
            invokes.Add((target, method, now + time));
        }

        static void Call(MonoBehaviour target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(target, null);
        }

        static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            if (!Scenes.TryGetValue(name, out Action build))
            {
                Log("Scene '" + name + "' couldn't be loaded because it is not in the build");
                return;
            }
            Unload();
            building = true;
            build();
            building = false;
            Application.loadedLevelName = name;
            Log("Scene loaded: " + name);
        }

        // The old scene's objects and pending Invokes go.
        static void Unload()
        {
            objects.Clear();
            started.Clear();
            invokes.Clear();
        }

        // Clears what the engine, the ads and PlayerPrefs hold, as a new run of the game starts.
        public static void Reset()
        {
            Unload();
            Keys.Clear();
            PlayerPrefs.values.Clear();
            AdSlot.all.ForEach(ad => ad.ready = false);
            pendingScene = Application.loadedLevelName = null;
            Quit = AudioListener.paused = false;
            Time.scale = 1;
            Application.targetFrameRate = 0;
            now = 0;
        }
    }
}
