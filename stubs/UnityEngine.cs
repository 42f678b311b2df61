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
        public static void LoadScene(string sceneName) { Engine.nextScene = sceneName; }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.nextAsync = new AsyncOperation { scene = sceneName }; }
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
    }
}

namespace UnityEngine
{
    /// <summary>
    /// The host's frame loop. A scene is built by its builder, by name; an unknown name opens empty.
    /// Opening a scene ends the old one (OnDestroy, its objects, its coroutines) and any load still waiting.
    /// </summary>
    public static class Engine
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static float frameTime = 1f / 60;
        /// <summary>The host's click, a screen point, for the GUI.Button that holds it in this frame.</summary>
        public static Vector2? click;
        internal static double time;
        internal static string activeScene = "";
        internal static string nextScene;
        internal static AsyncOperation nextAsync;
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        static HashSet<Component> started = new HashSet<Component>();
        static int frame;

        class Routine { public IEnumerator body; public int frame; }

        public static void Frame()
        {
            frame++;
            if (nextScene != null)
                Open(nextScene);
            else if (nextAsync != null && nextAsync.allowSceneActivation)
            {
                AsyncOperation done = nextAsync;
                Open(done.scene);
                done.isDone = true;
            }
            foreach (Component c in Live())
                if (started.Add(c)) Call(c, "Start");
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

        static List<Component> Live() { return objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList(); }

        static void Each(string method)
        {
            foreach (Component c in Live())
                if (started.Contains(c)) Call(c, method);
        }

        internal static void Call(object target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>Runs to the first yield now; then a coroutine goes on at most once a frame.</summary>
        internal static void StartRoutine(IEnumerator body)
        {
            if (body.MoveNext()) routines.Add(new Routine { body = body, frame = frame });
        }

        static void Resume(bool fixedStep)
        {
            foreach (Routine r in routines.ToList())
            {
                object wait = r.body.Current;
                if (r.frame == frame || wait is WaitForFixedUpdate != fixedStep
                    || wait is WaitForSeconds w && w.until > time || wait is AsyncOperation a && !a.isDone)
                    continue;
                if (r.body.MoveNext()) r.frame = frame;
                else routines.Remove(r);
            }
        }
    }

    public class Object
    {
        public string name;

        /// <summary>A new object of the same name under parent: a prefab's parts are art, which is not here.</summary>
        public static Object Instantiate(Object original, Transform parent)
        {
            GameObject copy = new GameObject(original.name);
            copy.transform.parent = parent;
            return copy;
        }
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

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null) found = child.GetComponentInChildren<T>();
            return found;
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 position;
        public Quaternion localRotation;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
            }
        }

        public Transform Find(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(routine); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public static Vector3 zero = new Vector3(0, 0, 0);
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    /// <summary>Only the angles it was made from: nothing here turns.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
    }

    public static class Time
    {
        /// <summary>The frame clock: it moves on by Engine.frameTime after each frame.</summary>
        public static float realtimeSinceStartup { get { return (float)Engine.time; } }
    }

    public struct Resolution { public int width, height; }

    public static class Screen
    {
        /// <summary>The monitor, a fixed stand-in size; the window starts smaller.</summary>
        public static Resolution currentResolution { get { return new Resolution { width = 1920, height = 1080 }; } }
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public class TextAsset : Object { public string text; }

    public static class Resources
    {
        /// <summary>The file Resources/path.* beside the program, as a TextAsset; null when there is none.</summary>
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
        public WaitForSeconds(float seconds) { until = Engine.time + seconds; }
    }

    public static class GUI
    {
        public static void Label(Rect position, string text) { }

        /// <summary>True once for the button whose Rect holds the host's click.</summary>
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
        /// <summary>The clip last played, for the host to read; with no art a clip has no length.</summary>
        public AnimationState playing;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name)) states[name] = new AnimationState { name = name };
                return states[name];
            }
        }

        public void Play(string name) { playing = this[name]; }
    }
}
