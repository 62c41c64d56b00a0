// Stand-in for the Unity engine (not Unity): vectors, boxes and rays, and the components that print what a player would see and hear.
using System;
using System.Linq;
using UnityEngine;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float this[int index] => index == 0 ? x : index == 1 ? y : z;
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 way = target - current;
            float length = way.magnitude;
            return length <= maxDistanceDelta ? target : current + way * (maxDistanceDelta / length);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    /// <summary>A box of the given size around its object's position, never rotated.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        Vector3 min => transform.position - size * 0.5f;
        Vector3 max => transform.position + size * 0.5f;

        internal bool Overlaps(BoxCollider other) =>
            Enumerable.Range(0, 3).All(i => min[i] < other.max[i] && other.min[i] < max[i]);

        internal bool Holds(Vector3 point) => Enumerable.Range(0, 3).All(i => min[i] < point[i] && point[i] < max[i]);

        /// <summary>How far along the ray it enters this box, or infinity.</summary>
        internal float Entry(Vector3 origin, Vector3 direction)
        {
            float enter = 0, exit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (direction[i] == 0)
                {
                    if (origin[i] < min[i] || origin[i] > max[i]) return float.PositiveInfinity;
                    continue;
                }
                float a = (min[i] - origin[i]) / direction[i], b = (max[i] - origin[i]) / direction[i];
                enter = Math.Max(enter, Math.Min(a, b));
                exit = Math.Min(exit, Math.Max(a, b));
            }
            return enter <= exit ? enter : float.PositiveInfinity;
        }
    }

    public struct RaycastHit
    {
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest enabled solid box of an active object along the ray; triggers and a box that
        /// holds the ray's start are passed through.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            Vector3 unit = direction * (1 / direction.magnitude);
            foreach (BoxCollider box in Engine.Colliders().Where(c => !c.isTrigger && !c.Holds(origin)))
            {
                float distance = box.Entry(origin, unit);
                if (distance < hitInfo.distance) hitInfo = new RaycastHit { distance = distance, collider = box };
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera of an active object.</summary>
        public static Camera main => Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>())
            .FirstOrDefault(c => c != null && c.enabled);
    }

    /// <summary>There are no clips: what was played last stays the one playing.</summary>
    public class Animation : Behaviour
    {
        string playing;

        public void Play(string animation)
        {
            playing = animation;
            Engine.Print($"{gameObject.name}: animation {animation}");
        }

        public bool IsPlaying(string name) => playing == name;
    }

    /// <summary>There are no clips: a sound plays until it is stopped.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Print($"{gameObject.name}: sound plays");
        }

        public void Stop()
        {
            if (isPlaying) Engine.Print($"{gameObject.name}: sound stops");
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        static float level = 1;
        public static float volume
        {
            get => level;
            set { if (value != level) Engine.Print($"volume: {value}"); level = value; }
        }
    }

    public class Light : Behaviour
    {
        float level = 1;
        public float intensity
        {
            get => level;
            set { if (value != level) Engine.Print($"{gameObject.name}: intensity {value}"); level = value; }
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float minValue, maxValue = 1;
        /// <summary>Stand-in for the slider's change event: the scene hooks a method here.</summary>
        public Action onValueChanged;
        float current;

        /// <summary>Kept between minValue and maxValue; a change calls onValueChanged.</summary>
        public float value
        {
            get => current;
            set
            {
                float clamped = Math.Clamp(value, minValue, maxValue);
                if (clamped == current) return;
                current = clamped;
                Engine.Print($"{gameObject.name}: slider {clamped}");
                onValueChanged?.Invoke();
            }
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        string shown;
        public string text
        {
            get => shown;
            set { if (value != shown) Engine.Print($"{gameObject.name}: text \"{value}\""); shown = value; }
        }
    }
}
