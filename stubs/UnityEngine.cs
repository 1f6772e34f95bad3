// Stand-in for the Unity engine's API, which isn't rebuilt: only the members that src/ and the
// start call. Engine.cs runs it; a change a player would see is written to the console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>
        /// Unlike Unity, which gives every new GameObject a Transform, this object starts with no
        /// components.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            if (value != active)
            {
                Engine.Log(name + (value ? " shown" : " hidden"));
            }
            active = value;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (value != on)
                {
                    Engine.Log(gameObject.name + ": " + GetType().Name + (value ? " enabled" : " disabled"));
                }
                on = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);

        public static void print(object message) => Debug.Log(message);
    }

    public class Animator : Behaviour
    {
    }

    public static class Time
    {
        internal static float scale = 1;

        public static float deltaTime { get; internal set; }

        public static float timeScale
        {
            get => scale;
            set
            {
                scale = value;
                Engine.Log("Time.timeScale = " + value);
            }
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int i ? i : 0;

        public static string GetString(string key) => values.TryGetValue(key, out object value) && value is string s ? s : "";

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetString(string key, string value) => Set(key, value);

        static void Set(string key, object value)
        {
            values[key] = value;
            Engine.Log("PlayerPrefs " + key + " = " + value);
        }
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

        public static void OpenURL(string url) => Engine.Log("OpenURL " + url);

        public static void Quit()
        {
            Engine.Log("Application.Quit");
            Engine.Quit = true;
        }
    }

    public static class AudioListener
    {
        internal static bool paused;

        public static bool pause
        {
            get => paused;
            set
            {
                paused = value;
                Engine.Log("AudioListener.pause = " + value);
            }
        }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape is defined, so the key command parses no other key; Unity's KeyCode covers
        /// the whole keyboard.
        /// </summary>
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key);

        /// <summary>
        /// True only in the frame the key was pressed, the same as GetKeyDown; Unity's GetKey stays
        /// true for every frame the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => Engine.Keys.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene loads at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value;

        public string text
        {
            get => value;
            set
            {
                this.value = value;
                Engine.Log(gameObject.name + ": text = " + value);
            }
        }
    }
}

// level_selection.cs names this namespace and uses nothing in it.
namespace UnityEngine.Windows
{
}
