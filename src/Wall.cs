/*
 * A plain obstacle that holds only a collider and colour; Game.DrawObstacles draws it from that
 * rectangle.
 */
using MathLib.SceneGraph;
using MathLib.Geometry;
using Raylib_cs;

namespace PriraRa
{
    internal class Wall : SceneObject
    {
        public Rect Collider { get; set; }
        public Color Color { get; set; } = Color.White;
    }
}
