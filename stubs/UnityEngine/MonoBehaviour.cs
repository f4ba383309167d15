// Stand-in of UnityEngine.MonoBehaviour (the Unity engine can't be had here). The engine finds the
// messages (Awake, Start, Update, ...) by name; see Engine.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>Runs the named coroutine up to its first yield.</summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            ((IEnumerator)method.Invoke(this, null)).MoveNext();
        }
    }
}
