// Stand-in of UnityEngine.Transform (the Unity engine can't be had here).
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;

        public Quaternion rotation = Quaternion.identity;

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        }
    }
}
