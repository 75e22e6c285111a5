using MathLib.Geometry;

namespace MathLib
{
    public static class MathHelper
    {
        // True when the inner rectangle lies wholly inside the outer one, edges included
        public static bool RectangleContains(Rect outer, Rect inner)
        {
            // Touching the far edge still counts. An inner rect at 34 with width 24 ends at 58,
            // exactly the outer's edge.
            return inner.x >= outer.x && inner.y >= outer.y
                && inner.x + inner.width <= outer.x + outer.width
                && inner.y + inner.height <= outer.y + outer.height;
        }
    }
}
