// Stand-in for the Unity engine, which is not rebuilt here: only the members the game's scripts call,
// plus the player's frame loop (Player.Frame). AndroidJavaClass stands in for the Android ad plugin: it prints its calls and shows no ads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Matrix4x4
    {
        public Vector3 position, scale;
        /// <summary>
        /// The rotation is ignored here, while Unity's TRS applies it.
        /// </summary>
        public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4 { position = position, scale = scale };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class Object
    {
        public string name;

        // The copy joins the current level, so a level load drops it with the rest.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)", source.active, source.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
            copy.transform = new Transform { position = position, rotation = rotation };
            GameObject.scene.Add(copy);
            return copy;
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new List<GameObject>();
        public bool active;
        public Component[] components;
        public Transform transform = new Transform();

        public GameObject(string name, bool active, params Component[] components)
        {
            this.name = name; this.active = active; this.components = components;
            foreach (var c in components) c.gameObject = this;
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            Console.WriteLine(name + " active: " + state);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        /// <summary>
        /// This throws when the object has no AudioSource, while Unity's audio property gives null.
        /// </summary>
        public AudioSource audio => gameObject.components.OfType<AudioSource>().First();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Texture2D : Object
    {
        public int width, height;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        bool muted;
        public bool mute
        {
            get => muted;
            set { if (muted != value) Console.WriteLine(value ? "sound muted" : "sound on"); muted = value; }
        }
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("play " + clip.name + (muted ? " (muted)" : ""));
    }

    public class GUISkin { }

    public class GUIStyle
    {
        public static GUIStyle none = new GUIStyle();
    }

    public static class GUI
    {
        public static Matrix4x4 matrix;
        public static GUISkin skin;
        public static Rect area;
        public static List<string> shown = new List<string>();

        public static bool Button(Rect position, string text)
        {
            var s = matrix.scale;
            float x = matrix.position.x + s.x * (area.x + position.x), y = matrix.position.y + s.y * (area.y + position.y);
            float width = s.x * position.width, height = s.y * position.height;
            shown.Add($"{text} [{x:0},{y:0} {width:0}x{height:0}]");
            return Input.tap is Vector3 t && t.x >= x && t.x < x + width && t.y >= y && t.y < y + height;
        }

        /// <summary>
        /// The style is ignored, and the image's name is reported instead of drawing it, unlike
        /// Unity, which draws the texture.
        /// </summary>
        public static bool Button(Rect position, Texture2D image, GUIStyle style) => Button(position, image.name);
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) => GUI.area = screenRect;
        public static void EndArea() => GUI.area = new Rect();
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed, while Unity reports the real screen size.
        /// </summary>
        public static int width = 800, height = 480;
    }

    public static class Time
    {
        /// <summary>
        /// The frame time is fixed, while Unity measures each frame.
        /// </summary>
        public static float deltaTime = 1 / 16f;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3? tap;
        public static bool escape;
        /// <summary>
        /// The key argument is ignored, so any key reads as Escape, unlike Unity.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => escape;
    }

    public static class Application
    {
        public static Dictionary<string, Func<GameObject[]>> levels = new Dictionary<string, Func<GameObject[]>>();
        public static string next;
        public static bool quit;
        public static void LoadLevel(string name) => next = name;
        public static void Quit() => quit = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are held in memory for this process only, while Unity keeps PlayerPrefs between
        /// sessions.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class AndroidJavaClass : IDisposable
    {
        string className;
        public AndroidJavaClass(string className) => this.className = className;
        public void CallStatic(string methodName, params object[] args) => Console.WriteLine(className + "." + methodName + "()");
        public void Dispose() { }
    }

    // The player: one frame runs Start on each new behaviour of an active object, then Update, then OnGUI, each by name as Unity does,
    // then drops the taps and keys of the frame and builds the level that LoadLevel asked for, if any: it tells whether it did.
    public static class Player
    {
        public static bool Frame()
        {
            GUI.shown.Clear();
            foreach (var step in new[] { "Start", "Update", "OnGUI" })
                foreach (var b in GameObject.scene.Where(g => g.active).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.started == (step != "Start")).ToList())
                {
                    b.started = true;
                    b.GetType().GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
                }
            Input.tap = null;
            Input.escape = false;
            if (Application.next == null) return false;
            Console.WriteLine("level " + Application.next);
            GameObject.scene = Application.levels[Application.next]().ToList();
            Application.next = null;
            return true;
        }
    }
}
