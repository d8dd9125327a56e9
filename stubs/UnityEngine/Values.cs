// Stand-in for the Unity engine, which can't run here: the value types and math that src/ calls.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public static Vector2 zero { get { return new Vector2(0, 0); } }

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Moves from current straight toward target by at most maxDistanceDelta, not past it.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta) return target;
            float step = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
        }
    }

    public struct Color
    {
        public float a;
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 extents;

        internal Bounds(Transform transform)
        {
            center = transform.position;
            extents = new Vector3(transform.localScale.x / 2, transform.localScale.y / 2, transform.localScale.z / 2);
        }

        /// <summary>
        /// True where the two boxes overlap in the screen's plane; a point is a box without extents.
        /// </summary>
        internal bool Overlaps(Bounds other)
        {
            return Math.Abs(center.x - other.center.x) < extents.x + other.extents.x
                && Math.Abs(center.y - other.center.y) < extents.y + other.extents.y;
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
