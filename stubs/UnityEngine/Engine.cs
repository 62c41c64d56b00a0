// Stand-in for the Unity engine (not Unity): the frame loop that calls the game's scripts as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Runs one frame at a time when the host asks. Messages are found by name, private methods
    /// included. The renderer and the speakers are not rebuilt: each change a player would see or
    /// hear is printed as one line.
    /// </summary>
    public static class Engine
    {
        /// <summary>The length of every frame; a power of two, so the clock adds up exactly.</summary>
        public const float Step = 1f / 32;
        internal static double time;
        internal static bool building;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> coroutines =
            new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(BoxCollider, BoxCollider)> overlaps = new HashSet<(BoxCollider, BoxCollider)>();
        static GameObject hovered;

        internal static void Print(FormattableString line)
        {
            if (!building) Console.WriteLine(FormattableString.Invariant(line));
        }

        /// <summary>
        /// Start, triggers, Update, the mouse, coroutines, then a scene load if one was asked for.
        /// The mouse comes after Update here, so that DistanceScript's new distance is the one the
        /// prompts test in the frame in which the host turns the player (in Unity the player turns
        /// over many frames and the order does not show).
        /// </summary>
        public static void Frame()
        {
            time += Step;
            foreach (MonoBehaviour script in Scripts())
                if (Live(script) && started.Add(script)) Send(script, "Start");
            Triggers();
            foreach (MonoBehaviour script in Scripts()) Send(script, "Update");
            Mouse();
            foreach (var coroutine in coroutines.ToList())
            {
                if (!coroutine.owner.gameObject.activeSelf) coroutines.Remove(coroutine);
                else if (time >= coroutine.resumeAt)
                {
                    coroutines.Remove(coroutine);
                    Advance(coroutine.owner, coroutine.routine);
                }
            }
            Input.pressed.Clear();
            SceneManager.LoadPending();
        }

        internal static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
            started.Clear();
            overlaps.Clear();
            hovered = null;
        }

        /// <summary>Runs the routine to its first yield at once, then on the frames it waits for.</summary>
        internal static void Advance(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : Step)));
        }

        internal static IEnumerable<BoxCollider> Colliders() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled);

        /// <summary>Every script of the loaded scene, in the order they were added.</summary>
        public static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour script) => script.enabled && script.gameObject.activeSelf;

        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && Live(script)) method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static void SendAll(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, args);
        }

        /// <summary>An enabled trigger box against an enabled solid one: enter when they begin to overlap, exit when they stop.</summary>
        static void Triggers()
        {
            List<BoxCollider> boxes = Colliders().ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>(
                from trigger in boxes where trigger.isTrigger
                from solid in boxes where !solid.isTrigger && solid.gameObject != trigger.gameObject && trigger.Overlaps(solid)
                select (trigger, solid));
            foreach (var (trigger, solid) in now.Except(overlaps))
            {
                SendAll(trigger.gameObject, "OnTriggerEnter", solid);
                SendAll(solid.gameObject, "OnTriggerEnter", trigger);
            }
            foreach (var (trigger, solid) in overlaps.Except(now))
            {
                SendAll(trigger.gameObject, "OnTriggerExit", solid);
                SendAll(solid.gameObject, "OnTriggerExit", trigger);
            }
            overlaps = now;
        }

        /// <summary>The cursor sits at the centre of the screen: its ray is the camera's forward.</summary>
        static void Mouse()
        {
            Camera camera = Camera.main;
            GameObject hit = camera != null && Physics.Raycast(camera.transform.position, camera.transform.forward, out RaycastHit info)
                ? info.collider.gameObject : null;
            if (hovered != null && hovered != hit) SendAll(hovered, "OnMouseExit");
            hovered = hit;
            if (hit != null) SendAll(hit, "OnMouseOver");
        }
    }
}
