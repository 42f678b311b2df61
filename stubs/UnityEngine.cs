// Stand-in for the Unity engine, which cannot be had here: not Unity, only the members that the
// scripts in src/ call, plus the host's part (Engine, new GameObject, AddComponent) with one small
// frame loop that the example and the tests drive. It renders nothing and has no art.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.nextAsync = new AsyncOperation { scene = sceneName };
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}

namespace UnityEngine
{
    /// <summary>
    /// The host's frame loop. Scenes are built by name; an unknown name opens empty. Opening a scene
    /// ends the old one (OnDestroy, its objects and coroutines) and any load still waiting.
    /// </summary>
    public static class Engine
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static float frameTime = 1f / 60;
        public static Vector2? click; // a screen point, for GUI.Button in this frame
        internal static double time;
        internal static string activeScene = "", nextScene;
        internal static AsyncOperation nextAsync;
        internal static List<GameObject> objects = new List<GameObject>();
        static List<(IEnumerator body, int frame)> routines = new List<(IEnumerator, int)>();
        static HashSet<Component> started = new HashSet<Component>();
        static int frame;

        public static void Frame()
        {
            frame++;
            AsyncOperation load = nextAsync;
            if (nextScene != null) Open(nextScene);
            else if (load != null && load.allowSceneActivation) { Open(load.scene); load.isDone = true; }
            foreach (Component c in Live()) if (started.Add(c)) Call(c, "Start");
            Each("FixedUpdate");
            Resume(true);
            Each("Update");
            Resume(false);
            Each("OnGUI");
            click = null;
            time += frameTime;
        }

        static void Open(string name)
        {
            nextScene = null;
            nextAsync = null;
            foreach (Component c in objects.SelectMany(o => o.components).ToList()) Call(c, "OnDestroy");
            objects.Clear();
            routines.Clear();
            started.Clear();
            activeScene = name;
            if (scenes.TryGetValue(name, out Action build)) build();
        }

        static List<Component> Live() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();

        static void Each(string method)
        {
            foreach (Component c in Live()) if (started.Contains(c)) Call(c, method);
        }

        internal static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);

        // A coroutine runs to its first yield at once, then goes on at most once a frame.
        internal static void StartRoutine(IEnumerator body)
        {
            if (body.MoveNext()) routines.Add((body, frame));
        }

        static void Resume(bool fixedStep)
        {
            foreach (var r in routines.ToList())
            {
                object wait = r.body.Current;
                if (r.frame == frame || wait is WaitForFixedUpdate != fixedStep
                    || wait is WaitForSeconds w && w.until > time || wait is AsyncOperation a && !a.isDone) continue;
                routines.Remove(r);
                if (r.body.MoveNext()) routines.Add((r.body, frame));
            }
        }
    }

    public class Object
    {
        public string name;

        // A prefab's parts are art, which is not here: the copy is a new object of the same name.
        public static Object Instantiate(Object original, Transform parent) =>
            new GameObject(original.name) { transform = { parent = parent } };
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() =>
            transform.children.Select(c => c.GetComponentInChildren<T>()).Prepend(GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 position;
        public Quaternion localRotation;

        public Transform parent
        {
            get => _parent;
            set { _parent?.children.Remove(this); _parent = value; _parent?.children.Add(this); }
        }

        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(routine);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public static Vector3 zero;
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    // Only the angles it was made from: nothing here turns.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
    }

    public static class Time
    {
        // The frame clock: it moves on by Engine.frameTime after each frame.
        public static float realtimeSinceStartup => (float)Engine.time;
    }

    public struct Resolution { public int width, height; }

    public static class Screen
    {
        // The monitor is a fixed stand-in size; the window starts smaller.
        public static Resolution currentResolution => new Resolution { width = 1920, height = 1080 };
        public static int width = 1280, height = 720;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public class TextAsset : Object { public string text; }

    public static class Resources
    {
        // The file Resources/path.* beside the program, as a TextAsset; null when there is none.
        public static Object Load(string path)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            return file == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
        }
    }

    public class AsyncOperation
    {
        internal string scene;
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
    }

    public class WaitForFixedUpdate { }

    public class WaitForSeconds
    {
        internal double until;
        public WaitForSeconds(float seconds) => until = Engine.time + seconds;
    }

    public static class GUI
    {
        public static void Label(Rect position, string text) { }

        // True once, for the first button whose Rect holds the host's click.
        public static bool Button(Rect position, string text)
        {
            if (Engine.click == null || !position.Contains(Engine.click.Value)) return false;
            Engine.click = null;
            return true;
        }
    }

    public enum WrapMode { Once, Loop }

    public class AnimationState
    {
        public string name;
        public WrapMode wrapMode;
    }

    public class Animation : Component
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationState playing; // the clip last played, for the host; with no art it has no length

        public AnimationState this[string name] =>
            states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState { name = name };

        public void Play(string name) => playing = this[name];
    }
}
