/*
 * Holds a rectangle as four floats and converts implicitly to Raylib's Rectangle, so a Rect can go
 * wherever Raylib expects one.
 */
using Raylib_cs;

namespace MathLib.Geometry
{
    // A rectangle from its top-left corner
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

        /// <summary>
        /// The conversion copies x, y, width and height into Rectangle's matching fields.
        /// </summary>
        public static implicit operator Rectangle(Rect rect)
        {
            return new Rectangle(rect.x, rect.y, rect.width, rect.height);
        }
    }
}
