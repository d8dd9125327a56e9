// Stand-in for the Unity engine, which can't run here: the scene's objects and their parts,
// with only the members that src/ calls and what the host needs to lay out a scene.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// The object stays in the scene until the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        public Renderer renderer;
        public Collider2D collider2D;
        internal readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        /// <summary>
        /// A new object is live in the scene at once.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Renderer r) renderer = r;
            if (component is Collider2D c) collider2D = c;
            if (component is MonoBehaviour b) behaviours.Add(b);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public string name { get { return gameObject.name; } }
        public string tag { get { return gameObject.tag; } }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        public Bounds bounds { get { return new Bounds(transform); } }
    }

    public class Material
    {
        public Color color = new Color { a = 1 };
    }

    /// <summary>
    /// A box of the object's size around its position, as its renderer's bounds are.
    /// </summary>
    public class Collider2D : Component
    {
        public bool enabled = true;
        public Bounds bounds { get { return new Bounds(transform); } }
    }
}
