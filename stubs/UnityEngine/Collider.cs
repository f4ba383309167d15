// Stand-in of UnityEngine.Collider (the Unity engine can't be had here): the other side of a
// trigger event that the host sends (Engine.Trigger).
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
