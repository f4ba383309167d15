// Stand-in of UnityEngine.Touch (the Unity engine can't be had here); the host makes them.
namespace UnityEngine
{
    public struct Touch
    {
        public TouchPhase phase;

        public Vector2 position;
    }
}
