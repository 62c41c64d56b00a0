// Stand-in for the Unity engine (not Unity): objects, components, the scripts' base class, time, input, the cursor and scene loading.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>An object of the loaded scene; a new one joins that scene.</summary>
    public class GameObject
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            Engine.Print($"{name}: {(value ? "shown" : "hidden")}");
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The active object of that name, or null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>Position and facing only: there is no hierarchy and no rotation.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3(0, 0, 1);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Advance(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime => Engine.Step;
    }

    public static class Input
    {
        internal static readonly HashSet<string> pressed = new HashSet<string>();

        /// <summary>True only in the frame in which the host pressed that button.</summary>
        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);

        /// <summary>Stand-in only: the host holds the button down for the next frame.</summary>
        public static void PressButton(string buttonName) => pressed.Add(buttonName);
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        static CursorLockMode state;
        public static CursorLockMode lockState
        {
            get => state;
            set { if (value != state) Engine.Print($"cursor: {value}"); state = value; }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Stand-in only: scenes are not files here; the host registers a builder for each build index.</summary>
        public static readonly Dictionary<int, System.Action> builders = new Dictionary<int, System.Action>();
        /// <summary>Stand-in only: the build index of the scene loaded last.</summary>
        public static int activeScene { get; private set; } = -1;
        static int? pending;

        /// <summary>At the end of the frame, the scene's objects are gone and scene i is built.</summary>
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        internal static void LoadPending()
        {
            if (pending is not int index) return;
            pending = null;
            Engine.Clear();
            Engine.building = true;
            try { builders[index](); }
            finally { Engine.building = false; }
            activeScene = index;
            Engine.Print($"scene {index} loaded");
        }
    }
}
