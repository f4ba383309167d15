// Stand-in of UnityEngine.Matrix4x4 (the Unity engine can't be had here): GUI.matrix is kept, not applied.
namespace UnityEngine
{
    public struct Matrix4x4
    {
        public static Matrix4x4 identity
        {
            get { return new Matrix4x4(); }
        }
    }
}
