// Stand-in of UnityEngine.Light (the Unity engine can't be had here): its values, with nothing lit.
namespace UnityEngine
{
    public class Light : Component
    {
        public float range;

        public float intensity;
    }
}
