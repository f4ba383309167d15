// Stand-in of UnityEngine.Screen (the Unity engine can't be had here): the host sets the size.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; }

        public static int height { get; set; }
    }
}
