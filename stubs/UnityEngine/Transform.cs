// Stand-in of the Unity engine, not Unity itself: transforms and the maths they use, done with System.Numerics.
// Positions and rotations are kept in world space; a parent's scale reaches its children through lossyScale.
using System;
using System.Collections.Generic;
using System.Globalization;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index) { return children[index]; }
        public int childCount { get { return children.Count; } }

        public Vector3 lossyScale
        {
            // Multiplies the scales component by component up the parents; in Unity a parent's
            // rotation also affects this value.
            get { return parent == null ? localScale : Vector3.From(parent.lossyScale.N * localScale.N); }
        }

        /// <summary>Unity's Euler angles in degrees, 0 to 360: a rotation about z, then x, then y.</summary>
        public Vector3 eulerAngles
        {
            // There is only a getter here; in Unity eulerAngles can also be set.
            get
            {
                Quaternion q = rotation;
                float x = MathF.Asin(Math.Clamp(-2 * (q.y * q.z - q.w * q.x), -1, 1));
                float y = MathF.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
                float z = MathF.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
        }

        static float Degrees(float radians)
        {
            return (radians * 180 / MathF.PI + 360) % 360;
        }

        public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
        public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

        /// <summary>Turns the forward axis (z) towards the target, keeping up as near world up as it can.</summary>
        public void LookAt(Transform target)
        {
            Numerics.Vector3 forward = Numerics.Vector3.Normalize((target.position - position).N);
            Numerics.Vector3 right = Numerics.Vector3.Normalize(Numerics.Vector3.Cross(Numerics.Vector3.UnitY, forward));
            Numerics.Vector3 up = Numerics.Vector3.Cross(forward, right);
            Numerics.Matrix4x4 basis = new Numerics.Matrix4x4(right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1);
            rotation = Quaternion.From(Numerics.Quaternion.CreateFromRotationMatrix(basis));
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

        public float magnitude { get { return N.Length(); } }
        public static Vector3 operator *(Vector3 a, float d) { return From(a.N * d); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.N - b.N); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }

        internal Numerics.Vector3 N { get { return new Numerics.Vector3(x, y, z); } }
        internal static Vector3 From(Numerics.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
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

        /// <summary>In Unity's order: z, then x, then y, which is yaw, pitch and roll in System.Numerics.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            const float radians = MathF.PI / 180;
            return From(Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) { return From(a.N * b.N); }

        Numerics.Quaternion N { get { return new Numerics.Quaternion(x, y, z, w); } }
        internal static Quaternion From(Numerics.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }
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
    }
}
