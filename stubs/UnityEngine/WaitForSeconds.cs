// Stand-in of UnityEngine.WaitForSeconds (the Unity engine can't be had here): coroutines run only
// up to their first yield, so the wait is never waited.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }
}
