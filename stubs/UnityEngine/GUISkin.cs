// Stand-in of UnityEngine.GUISkin (the Unity engine can't be had here).
namespace UnityEngine
{
    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();

        public GUIStyle button = new GUIStyle();

        public GUIStyle box = new GUIStyle();

        public GUIStyle toggle = new GUIStyle();
    }
}
