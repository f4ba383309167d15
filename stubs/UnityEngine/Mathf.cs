// Stand-in of UnityEngine.Mathf (the Unity engine can't be had here).
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);

        public const float Rad2Deg = (float)(180 / Math.PI);

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        /// <summary>1 for zero or more, else -1.</summary>
        public static float Sign(float f)
        {
            return f >= 0 ? 1 : -1;
        }

        public static float Clamp(float value, float min, float max)
        {
            return Math.Min(Math.Max(value, min), max);
        }

        public static float Clamp01(float value)
        {
            return Clamp(value, 0, 1);
        }

        /// <summary>From a to b by t, which is clamped to 0..1.</summary>
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }
    }
}
