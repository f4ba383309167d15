// Stand-in of UnityEngine.Quaternion (the Unity engine can't be had here), handing the work on to
// System.Numerics. Euler angles are in degrees and applied z, then x, then y, as Unity does.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Only some of Unity's Quaternion is given here: Unity's also has Inverse, AngleAxis, Angle,
    /// FromToRotation and the == operator, which this stub lacks.
    /// </summary>
    public struct Quaternion
    {
        public float x;

        public float y;

        public float z;

        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        /// <summary>The angles in degrees, each from 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            // Unity's eulerAngles can also be set, and that rebuilds the rotation; this stub has
            // only the getter.
            get
            {
                float pitch = (float)Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
                float yaw = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                float roll = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
            }
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            return From(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
        }

        /// <summary>The rotation whose forward axis points along forward, with y up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            Vector3 f = forward.normalized;
            return Euler((float)Math.Asin(-f.y) * Mathf.Rad2Deg, (float)Math.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return From(System.Numerics.Quaternion.Slerp(a.ToNumerics(), b.ToNumerics(), Mathf.Clamp01(t)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return From(a.ToNumerics() * b.ToNumerics());
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return Vector3.From(System.Numerics.Vector3.Transform(point.ToNumerics(), rotation.ToNumerics()));
        }

        private static float Degrees(float radians)
        {
            float degrees = radians * Mathf.Rad2Deg;
            return degrees < 0 ? degrees + 360 : degrees;
        }

        private System.Numerics.Quaternion ToNumerics()
        {
            return new System.Numerics.Quaternion(x, y, z, w);
        }

        private static Quaternion From(System.Numerics.Quaternion q)
        {
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }
    }
}
