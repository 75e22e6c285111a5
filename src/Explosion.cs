/*
 * Draws its sprite in place. Its update step is empty, so its position and sprite stay as
 * Game.SpawnExplosion set them.
 */
using MathLib.SceneGraph;
using MathLib.Geometry;
using Raylib_cs;

namespace PriraRa
{
    internal class Explosion : SceneObject
    {
        public Rect Collider { get; set; }
        public Color Color { get; set; } = Color.White;
        public SpriteObject ExplosionSprite { get; set; }

        public override void OnUpdate()
        {

        }

        public override void OnDraw()
        {
            // ExplosionSprite has no default value, so it must be assigned before the first draw.
            ExplosionSprite.OnDraw();
        }


    }
}
