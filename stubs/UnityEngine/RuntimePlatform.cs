// Stand-in of UnityEngine.RuntimePlatform (the Unity engine can't be had here).
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android
    }
}
