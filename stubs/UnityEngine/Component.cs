// Stand-in of UnityEngine.Component (the Unity engine can't be had here).
namespace UnityEngine
{
    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public GUITexture guiTexture
        {
            get { return gameObject.GetComponent<GUITexture>(); }
        }

        public bool active
        {
            get { return gameObject.active; }
            set { gameObject.active = value; }
        }

        /// <summary>A component is named as its GameObject.</summary>
        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }
    }
}
