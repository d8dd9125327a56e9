// Stand-in for the Unity engine, which can't run here: the frame loop, input, camera, physics and
// the other engine services that src/ calls, with what the host sets to drive them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side: the scene's live objects and the call that runs one frame.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static IEnumerable<Collider2D> colliders
        {
            get { return objects.Select(o => o.collider2D).Where(c => c != null && c.enabled); }
        }

        /// <summary>
        /// Start on each behaviour new since the last frame, Update on each, OnTriggerEnter2D on both
        /// sides of each pair of colliders that began to overlap, then the frame's Destroy calls.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.behaviours).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            List<Collider2D> enabled = colliders.ToList();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < enabled.Count; i++)
            {
                for (int j = i + 1; j < enabled.Count; j++)
                {
                    if (!enabled[i].bounds.Overlaps(enabled[j].bounds)) continue;
                    now.Add((enabled[i], enabled[j]));
                    if (touching.Contains((enabled[i], enabled[j]))) continue;
                    Trigger(enabled[i], enabled[j]);
                    Trigger(enabled[j], enabled[i]);
                }
            }
            touching = now;
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
        }

        static void Trigger(Collider2D own, Collider2D other)
        {
            foreach (MonoBehaviour behaviour in own.gameObject.behaviours)
            {
                Call(behaviour, "OnTriggerEnter2D", other);
            }
        }

        static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null) found.Invoke(behaviour, args);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum TouchPhase
    {
        Began,
        Moved
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>
    /// What the host set for the current frame.
    /// </summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static bool leftButtonDown;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && leftButtonDown;
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    /// <summary>
    /// An orthographic camera centred on the origin, five world units from the centre to the top.
    /// </summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();
        const float halfHeight = 5;

        /// <summary>
        /// World units per screen pixel.
        /// </summary>
        static float unit { get { return 2 * halfHeight / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return new Vector3(position.x / unit + Screen.width / 2f, position.y / unit + Screen.height / 2f, position.z);
        }
    }

    public struct RaycastHit2D
    {
        public Transform transform;

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.transform != null;
        }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Hits the enabled collider under origin; src/ casts only with a zero direction.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Bounds point = new Bounds { center = origin };
            Collider2D hit = Engine.colliders.FirstOrDefault(c => c.bounds.Overlaps(point));
            return new RaycastHit2D { transform = hit == null ? null : hit.transform };
        }
    }

    /// <summary>
    /// Kept for the run only.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : "";
        }
    }

    public static class Application
    {
        /// <summary>
        /// The level last asked for; the host shows it, as no level is loaded here.
        /// </summary>
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
