// Stand-in of UnityEngine.GUIStyle (the Unity engine can't be had here).
namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;
    }
}
