// Stand-in of UnityEngine.Texture (the Unity engine can't be had here).
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }

        public int height { get; protected set; }
    }
}
