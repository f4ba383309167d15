// Stand-in of UnityEngine.TouchPhase (the Unity engine can't be had here).
namespace UnityEngine
{
    public enum TouchPhase
    {
        Stationary,
        Ended,
        Canceled
    }
}
