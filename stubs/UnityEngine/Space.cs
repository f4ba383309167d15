// Stand-in of UnityEngine.Space (the Unity engine can't be had here).
namespace UnityEngine
{
    public enum Space
    {
        Self
    }
}
