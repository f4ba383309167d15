// Stand-in of UnityEngine.Vector3 (the Unity engine can't be had here), handing the work on to
// System.Numerics.
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Vector3, this stub declares no == or != operators (Unity's == counts vectors
    /// less than 1e-5 apart as equal), and no float-times-vector or division operators.
    /// </summary>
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

        public static Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public static Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }

        public float magnitude
        {
            get { return ToNumerics().Length(); }
        }

        /// <summary>Length 1 in the same direction; a vector too short to have one gives zero.</summary>
        public Vector3 normalized
        {
            get { return magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3(0, 0, 0); }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return System.Numerics.Vector3.Dot(a.ToNumerics(), b.ToNumerics());
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return From(a.ToNumerics() + b.ToNumerics());
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return From(a.ToNumerics() - b.ToNumerics());
        }

        public static Vector3 operator -(Vector3 a)
        {
            return From(-a.ToNumerics());
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return From(a.ToNumerics() * d);
        }

        public override string ToString()
        {
            return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
        }

        internal System.Numerics.Vector3 ToNumerics()
        {
            return new System.Numerics.Vector3(x, y, z);
        }

        internal static Vector3 From(System.Numerics.Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }
    }
}
