// Stand-in for the Unity engine: only the members that the game's scripts and the host in example/ use.
// There is no renderer and no physics; the host drives the frames through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        /// <summary>
        /// The rotation argument is ignored here, unlike Unity, which gives the copy that rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => original.Copy(position);
        /// <summary>
        /// The object leaves the scene at once and a component passed here stays, unlike Unity,
        /// which destroys either after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
        public static T[] FindObjectsOfType<T>() where T : Component =>
            GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene.
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // A prefab stays outside any scene, so it never runs; Instantiate puts copies of it in the scene.
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (!prefab) scene.Add(this);
        }
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        /// <summary>
        /// Any tag is accepted and an unmatched one gives null, unlike Unity, which throws for a
        /// tag the project does not define.
        /// </summary>
        public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        public void SendMessage(string methodName, object value)
        {
            // A message no component answers is ignored here, unlike Unity, which logs an error by
            // default.
            foreach (var component in components.ToArray()) component.Method(methodName)?.Invoke(component, new[] { value });
        }
        internal GameObject Copy(Vector3 position)
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag };
            copy.transform.position = position;
            foreach (var component in components.Skip(1))
            {
                var clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal Component Clone() => (Component)MemberwiseClone();
        // Unity finds a script's messages by name, private ones included.
        internal MethodInfo Method(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    }

    public class Transform : Component
    {
        Vector3 local;
        public Transform parent { get; private set; }
        // The angle turned so far about each axis, in degrees.
        public Vector3 turned;
        public Vector3 position
        {
            get => parent == null ? local : new Vector3(parent.position.x + local.x, parent.position.y + local.y, parent.position.z + local.z);
            // The value becomes the local offset as given, unlike Unity, which places a child at
            // that world position.
            set => local = value;
        }
        public void SetParent(Transform newParent) => parent = newParent;
        // Along the world axes: in the game nothing moves off the axis it turns about.
        public void Translate(float x, float y, float z) => local = new Vector3(local.x + x, local.y + y, local.z + z);
        public void Rotate(float x, float y, float z) => turned = new Vector3(turned.x + x, turned.y + y, turned.z + z);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        IEnumerator routine;
        float wait;
        internal void Call(string methodName)
        {
            if (Method(methodName)?.Invoke(this, null) is IEnumerator coroutine)
            {
                routine = coroutine;
                Resume();
            }
        }
        // A coroutine goes on once the WaitForSeconds it yielded has passed.
        internal void Tick()
        {
            if (routine != null && (wait -= Time.deltaTime) <= 0f) Resume();
        }
        void Resume()
        {
            if (routine.MoveNext()) wait = (routine.Current as WaitForSeconds)?.seconds ?? 0f;
            else routine = null;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Collider : Component { }

    public class Sprite : Object { }

    public class Animator : Behaviour
    {
        // The state last played.
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        public static int targetFrameRate;
    }

    public enum KeyCode { W }

    public static class Input
    {
        // Set by the host; they last one frame.
        public static bool tap;
        public static KeyCode? held;
        public static bool GetMouseButtonDown(int button) => tap;
        public static bool GetKey(KeyCode key) => held == key;
    }

    // Kept in memory.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> prefs = new Dictionary<string, float>();
        public static float GetFloat(string key, float defaultValue) => prefs.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void DeleteKey(string key) => prefs.Remove(key);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    // The engine's own loop, which the host drives.
    public static class Engine
    {
        public static void Frame()
        {
            SceneManagement.SceneManager.LoadPending();
            // A frame lasts exactly 1/targetFrameRate seconds, or 1/60 when that is not positive,
            // unlike Unity, which measures the real time between frames.
            Time.deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            var live = Object.FindObjectsOfType<MonoBehaviour>();
            bool Runs(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy && GameObject.scene.Contains(b.gameObject);
            // Coroutines resume before Start and Update here, unlike Unity, which resumes them
            // after Update.
            foreach (var b in live) if (Runs(b)) b.Tick();
            foreach (var b in live) if (Runs(b) && !b.started) { b.started = true; b.Call("Start"); }
            foreach (var b in live) if (Runs(b)) b.Call("Update");
            Input.tap = false;
            Input.held = null;
        }
        public static void Run(float seconds)
        {
            for (double t = 0; t < seconds - 1e-4; t += Time.deltaTime) Frame();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public float alpha = 1f;
        float target = 1f, speed;
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            target = alpha;
            speed = duration > 0f ? Math.Abs(alpha - this.alpha) / duration : float.PositiveInfinity;
        }
        protected void Update()
        {
            alpha = alpha < target ? Math.Min(target, alpha + speed * Time.deltaTime) : Math.Max(target, alpha - speed * Time.deltaTime);
        }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        // The build's scene list in build order: each scene's name and the host's code that creates its objects.
        public static (string name, Action build)[] scenes;
        static int active = -1, pending = -1;
        public static Scene GetActiveScene() => new Scene { buildIndex = active, name = scenes[active].name };
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;
        /// <summary>
        /// An unknown name leaves nothing pending, so no load happens, unlike Unity, which logs an
        /// error.
        /// </summary>
        public static void LoadScene(string sceneName) => pending = Array.FindIndex(scenes, s => s.name == sceneName);
        // A load takes effect at the start of the next frame.
        internal static void LoadPending()
        {
            if (pending < 0) return;
            GameObject.scene.Clear();
            active = pending;
            pending = -1;
            scenes[active].build();
        }
    }
}
