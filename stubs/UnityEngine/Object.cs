// Stand-in of UnityEngine.Object (the Unity engine can't be had here): names, cloning into the
// scene, delayed destruction, and the engine's "is it still alive" test in if (obj).
namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;
        internal float destroyAt = float.PositiveInfinity;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>Clones a GameObject with all its components into the scene as "name(Clone)".</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Component component in source.components)
            {
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                copy.started = false;
                clone.components.Add(copy);
            }
            foreach (Component copy in clone.components.ToArray())
            {
                Engine.Call(copy, "Awake");
            }
            return clone;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        /// <summary>Removes obj at the end of the first frame that is t seconds on; the earliest call wins.</summary>
        public static void Destroy(Object obj, float t)
        {
            obj.destroyAt = System.Math.Min(obj.destroyAt, Time.time + t);
        }
    }
}
