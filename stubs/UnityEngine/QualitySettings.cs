// Stand-in of UnityEngine.QualitySettings (the Unity engine can't be had here): the level is kept,
// and nothing is drawn with it.
namespace UnityEngine
{
    public static class QualitySettings
    {
        private static int level;

        public static void SetQualityLevel(int index)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }
}
