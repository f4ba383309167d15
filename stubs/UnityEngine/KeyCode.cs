// Stand-in of UnityEngine.KeyCode (the Unity engine can't be had here).
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }
}
