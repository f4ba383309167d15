// Stand-in of UnityEngine.Debug (the Unity engine can't be had here): the player's log is standard error.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
