// A plain stand-in for the game engine's math types, not the engine itself: only the members that
// the scripts in src/ call. Angles are in degrees; an Euler rotation turns about z, then x, then y.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        /// <summary>
        /// magnitude, Dot and Cross are internal here, whereas Unity makes them public on Vector3,
        /// so only code beside this one can call them.
        /// </summary>
        internal float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }

        public Vector3 normalized
        {
            get
            {
                float length = magnitude;
                return length > 0 ? new Vector3(x / length, y / length, z / length) : new Vector3(0, 0, 0);
            }
        }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

        internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

        internal static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
        {
            Vector3 from = fromDirection.normalized;
            Vector3 to = toDirection.normalized;
            float dot = Vector3.Dot(from, to);
            if (dot < -0.99999f)
            {
                // Opposite directions: half a turn about an axis square to both, y where it can be.
                Vector3 axis = Vector3.Cross(from, new Vector3(1, 0, 0));
                if (axis.magnitude < 0.00001f) axis = Vector3.Cross(from, new Vector3(0, 1, 0));
                axis = axis.normalized;
                return new Quaternion(axis.x, axis.y, axis.z, 0);
            }
            Vector3 cross = Vector3.Cross(from, to);
            float length = (float)Math.Sqrt(Vector3.Dot(cross, cross) + (1 + dot) * (1 + dot));
            return new Quaternion(cross.x / length, cross.y / length, cross.z / length, (1 + dot) / length);
        }

        /// <summary>
        /// Unity offers this conversion publicly as Quaternion.Euler. Here it is internal and is
        /// reached only through Transform.eulerAngles.
        /// </summary>
        internal static Quaternion FromEuler(Vector3 degrees)
        {
            double half = Math.PI / 360;
            double cx = Math.Cos(degrees.x * half), sx = Math.Sin(degrees.x * half);
            double cy = Math.Cos(degrees.y * half), sy = Math.Sin(degrees.y * half);
            double cz = Math.Cos(degrees.z * half), sz = Math.Sin(degrees.z * half);
            return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
        }

        internal Vector3 ToEuler()
        {
            double pitch = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1));
            double yaw = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
            double roll = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
            return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
        }

        // From 0 up to 360.
        static float Degrees(double radians)
        {
            double degrees = radians * 180 / Math.PI;
            return (float)(degrees < 0 ? degrees + 360 : degrees);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color operator +(Color one, Color other) { return new Color(one.r + other.r, one.g + other.g, one.b + other.b, one.a + other.a); }
        public static Color operator -(Color one, Color other) { return new Color(one.r - other.r, one.g - other.g, one.b - other.b, one.a - other.a); }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // max is excluded.
        public static int Range(int min, int max) { return generator.Next(min, max); }
    }
}
