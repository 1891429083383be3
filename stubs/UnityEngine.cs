// A plain stand-in for the Unity engine: only the types and members that the scripts in src/ and the
// player call. It keeps the scene's objects, messages, coroutines, input, GUI buttons, ray casts and
// saved prefs. No renderer: GUI calls are listed, not drawn. Device calls print what the device would do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2 (float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains (Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        public override string ToString () => $"({x:0.#},{y:0.#},{width:0.#},{height:0.#})";
    }

    public struct Color
    {
        public static Color blue;
    }

    public enum KeyCode { None, Escape }

    // The player calls OnGUI once a frame, as its repaint pass.
    public enum EventType { Repaint }

    public class Event
    {
        public static readonly Event current = new Event();
        public EventType type;
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public class Object
    {
        public string name;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin
    {
        public GUIStyle[] customStyles;
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds (float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static int frameCount;
        public static float time => frameCount / 30f;
    }

    public class GameObject
    {
        // The objects of the loaded scene.
        public static readonly List<GameObject> all = new List<GameObject>();
        public string name;
        public bool activeSelf = true;
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject (string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T> () where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SetActive (bool value) => activeSelf = value;

        public static GameObject Find (string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);

        // The components of type T on the active objects; inactive objects get no calls and are not hit.
        public static List<T> Active<T> () => all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();

        public void SendMessage (string methodName)
        {
            bool received = false;
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                received |= script.Call(methodName);
            if (!received)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public AudioSource audio => gameObject.components.OfType<AudioSource>().FirstOrDefault();
    }

    public class Transform : Component
    {
        public Vector3 position;
        // Nothing in the project rotates a transform, so local and world directions are the same.
        public Vector3 TransformDirection (float x, float y, float z) => new Vector3(x, y, z);
    }

    public class BoxCollider : Component { }

    public class AudioSource : Component
    {
        public void PlayOneShot (AudioClip clip) => Console.WriteLine("[sound] " + clip.name);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        readonly List<(IEnumerator routine, int frame)> routines = new List<(IEnumerator, int)>();

        public static void print (object message) => Console.WriteLine(message);

        // Runs the routine up to its first yield, then waits for the first frame at least that many
        // seconds later (the next frame at the least).
        public void StartCoroutine (IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.frameCount + Math.Max(1, (int)Math.Ceiling(((routine.Current as WaitForSeconds)?.seconds ?? 0) * 30 - 0.001))));
        }

        internal void RunCoroutines ()
        {
            foreach (var due in routines.Where(r => r.frame <= Time.frameCount).ToList())
            {
                routines.Remove(due);
                StartCoroutine(due.routine);
            }
        }

        // Calls a message by name, as a coroutine where it returns one; false where there is no such method.
        internal bool Call (string methodName)
        {
            var method = GetType().GetMethod(methodName, Type.EmptyTypes);
            if (method?.Invoke(this, null) is IEnumerator routine)
                StartCoroutine(routine);
            return method != null;
        }
    }

    public struct RaycastHit
    {
        public BoxCollider collider;
    }

    public static class Physics
    {
        // The nearest active unit box along the ray; a box that holds the origin is not hit.
        public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit)
        {
            hit = default;
            float nearest = float.MaxValue;
            foreach (var box in GameObject.Active<BoxCollider>())
            {
                float enter = float.MinValue, exit = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    float a = (box.transform.position[i] - 0.5f - origin[i]) / direction[i];
                    float b = (box.transform.position[i] + 0.5f - origin[i]) / direction[i];
                    enter = Math.Max(enter, Math.Min(a, b));
                    exit = Math.Min(exit, Math.Max(a, b));
                }
                if (enter > 0 && enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hit.collider = box;
                }
            }
            return hit.collider != null;
        }
    }

    public static class Input
    {
        public static Vector2? tap;
        public static KeyCode key;
        public static bool GetKeyDown (KeyCode keyCode) => keyCode == key;
    }

    public static class GUI
    {
        public static GUISkin skin;
        // What OnGUI drew this frame.
        public static readonly List<string> drawn = new List<string>();

        public static void DrawTexture (Rect position, Texture image) => drawn.Add("texture " + image.name + " " + position);

        public static void Label (Rect position, string text, GUIStyle style) => drawn.Add("label \"" + text + "\" " + position);

        public static bool Button (Rect position, Texture image, GUIStyle style) => Press(position, image.name);

        public static bool Button (Rect position, string text, GUIStyle style) => Press(position, style.name);

        // The first button that holds the tap takes it, so no later button sees it.
        static bool Press (Rect position, string name)
        {
            drawn.Add("button " + name + " " + position);
            if (Input.tap is Vector2 point && position.Contains(point))
            {
                Input.tap = null;
                return true;
            }
            return false;
        }
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
    }

    public static class Application
    {
        public static int? levelToLoad;
        public static bool quit;

        public static void LoadLevel (int index) => levelToLoad = index;

        public static void OpenURL (string url) => Console.WriteLine("[url] " + url);

        public static void Quit ()
        {
            Console.WriteLine("[quit]");
            quit = true;
        }
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator () => Console.WriteLine("[indicator] on");
        public static void StopActivityIndicator () => Console.WriteLine("[indicator] off");
    }

    public static class Debug
    {
        public static void Log (object message) => Console.WriteLine(message);
        public static void DrawRay (Vector3 start, Vector3 direction, Color color) { }
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> values = File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt (string key) => values.GetValueOrDefault(key);
        public static void SetInt (string key, int value) => values[key] = value;
        public static void Save () => File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
    }
}
