// Stand-in of UnityEngine.Input (the Unity engine can't be had here): it answers what the host set
// for this frame. Points are pixels with the origin bottom-left.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        public static bool mouseButtonUp;

        public static readonly List<Touch> touches = new List<Touch>();

        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        public static Vector3 acceleration { get; set; }

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseButtonUp;
        }

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        /// <summary>Lets go of the mouse, keys and touches; the tilt stays.</summary>
        public static void Clear()
        {
            mouseButtonUp = false;
            touches.Clear();
            keys.Clear();
        }
    }
}
