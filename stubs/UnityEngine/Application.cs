// Stand-in of UnityEngine.Application (the Unity engine can't be had here). The host sets the data
// path and platform; a scene load takes effect at the end of the frame (see Engine.Frame).
namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; }

        public static RuntimePlatform platform { get; set; }

        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index)
        {
            Engine.levelToLoad = index;
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }
}
