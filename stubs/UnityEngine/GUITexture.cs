// Stand-in of UnityEngine.GUITexture (the Unity engine can't be had here): an image on the screen
// at transform.position times the screen size, plus pixelInset.
namespace UnityEngine
{
    public class GUITexture : Component
    {
        public Texture texture;

        public Rect pixelInset;

        /// <summary>The rect on the screen, in pixels with the origin bottom-left.</summary>
        public Rect GetScreenRect()
        {
            return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }

        public bool HitTest(Vector3 screenPosition)
        {
            return GetScreenRect().Contains(screenPosition);
        }
    }
}
