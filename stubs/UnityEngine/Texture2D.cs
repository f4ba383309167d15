// Stand-in of UnityEngine.Texture2D (the Unity engine can't be had here): the pixels, row by row
// from the bottom, with nothing drawn.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        private Color[] pixels;

        public Texture2D(int width, int height)
        {
            Resize(width, height);
        }

        public Color[] GetPixels()
        {
            return (Color[])pixels.Clone();
        }

        public void SetPixels(Color[] colors)
        {
            colors.CopyTo(pixels, 0);
        }

        /// <summary>New size; the pixels are undefined until set.</summary>
        public bool Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
            return true;
        }

        /// <summary>Would upload the pixels to the graphics card.</summary>
        public void Apply()
        {
        }
    }
}
