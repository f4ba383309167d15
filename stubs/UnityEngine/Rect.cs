// Stand-in of UnityEngine.Rect (the Unity engine can't be had here).
namespace UnityEngine
{
    public struct Rect
    {
        public float x;

        public float y;

        public float width;

        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        /// <summary>
        /// Prints whole numbers with no labels; Unity's Rect prints labelled fields with two
        /// decimals.
        /// </summary>
        public override string ToString()
        {
            return string.Format("({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height);
        }
    }
}
