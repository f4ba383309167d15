// Stand-in of UnityEngine.AudioListener (the Unity engine can't be had here): the volume is kept,
// and nothing is heard.
namespace UnityEngine
{
    public static class AudioListener
    {
        public static float volume { get; set; }
    }
}
