// A stand-in for the Unity engine, not the engine itself: only the members that the game's scripts
// (src/) and their host (example/) call, so that the scripts build and run in a console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Nothing to keep: no scene is loaded twice here.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; } = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        bool awoken, started;

        /// <summary>
        /// One frame of the engine over the given objects: Awake once, then Start once, then Update,
        /// each called by name on the behaviours of the shown objects, Awake for all before any Start.
        /// The key is held down for this frame.
        /// </summary>
        public static void RunFrame(IEnumerable<GameObject> objects, float deltaTime, string heldKey = null)
        {
            Time.deltaTime = deltaTime;
            Input.heldKey = heldKey;
            var shown = objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var behaviour in shown.Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            foreach (var behaviour in shown.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in shown.Where(b => b.gameObject.activeSelf))
            {
                behaviour.Call("Update");
            }
            Input.heldKey = null;
        }

        void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        // The stand-in's speaker: a sound is a line on the console.
        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("♪ " + name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static string heldKey;

        // The host holds a key down for one frame, so that frame is the one it goes down in.
        public static bool GetKeyDown(string name) => name == heldKey;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The maximum is excluded, as in the engine's integer Range.
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
