// Stand-in of UnityEngine.Time (the Unity engine can't be had here): every frame is a fixed step
// of 0.02 s times timeScale; see Engine.Frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        public static float timeSinceLevelLoad { get; internal set; }

        public static float fixedDeltaTime
        {
            get { return 0.02f; }
        }
    }
}
