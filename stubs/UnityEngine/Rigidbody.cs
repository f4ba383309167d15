// Stand-in of UnityEngine.Rigidbody (the Unity engine can't be had here): each fixed step it moves
// its transform by its velocity. No gravity, no contacts.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        private void FixedUpdate()
        {
            transform.position = transform.position + velocity * Time.deltaTime;
        }
    }
}
