// Stand-in of UnityEngine.GUI (the Unity engine can't be had here): each call records what it draws
// for the host (Engine.drawn). A button or toggle is hit when this frame's mouse-up falls in its
// rect; GUI rects have their origin top-left.
namespace UnityEngine
{
    public static class GUI
    {
        private static GUISkin currentSkin;

        public static Color color;

        public static Matrix4x4 matrix;

        /// <summary>Null restores the default skin.</summary>
        public static GUISkin skin
        {
            get { return currentSkin; }
            set { currentSkin = value ?? new GUISkin(); }
        }

        public static void Label(Rect position, string text)
        {
            Engine.drawn.Add(("Label", position, text));
        }

        public static void Box(Rect position, string text)
        {
            Engine.drawn.Add(("Box", position, text));
        }

        public static bool Button(Rect position, string text)
        {
            Engine.drawn.Add(("Button", position, text));
            return Hit(position);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            Engine.drawn.Add(("Button", position, image.name));
            return Hit(position);
        }

        public static bool Toggle(Rect position, bool value, string text)
        {
            Engine.drawn.Add(("Toggle", position, text));
            return Hit(position) ? !value : value;
        }

        private static bool Hit(Rect position)
        {
            return Input.GetMouseButtonUp(0) && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
        }
    }
}
