// Stand-in of UnityEngine.Collision (the Unity engine can't be had here): the other side of a
// contact that the host sends (Engine.Collide).
namespace UnityEngine
{
    public class Collision
    {
        public Transform transform { get; private set; }

        public Collision(Transform other)
        {
            transform = other;
        }
    }
}
