/*
 * A plain pair of float coordinates, used for scene positions.
 */
namespace MathLib
{
    public struct Vec2
    {
        public float x;
        public float y;

        public Vec2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
