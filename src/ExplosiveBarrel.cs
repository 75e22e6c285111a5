/*
 * A barrel that tests each bullet's collider against its own 48 by 48 collider every update. On a
 * hit it removes itself and asks Game to spawn an explosion where it stood. The sprite that
 * Game.SpawnBarrel attaches does the drawing.
 */
using System.Collections.Generic;
using MathLib;
using MathLib.SceneGraph;
using MathLib.Geometry;
using Raylib_cs;

namespace PriraRa
{
    internal class ExplosiveBarrel : SceneObject
    {
        public Rect Collider { get; set; }
        public Color Color { get; set; } = Color.White;
        public SpriteObject BarrelSprite { get; set; }
        public Texture2D BarrelTexture { get; set; }
        public override void OnUpdate()
        {
            // Check all Bullet objects for collisions with itself
            List<Bullet> Bullets = new List<Bullet>(FindObjectsOfType<Bullet>());
            foreach (Bullet bullet in Bullets)
            {
                if (MathHelper.RectangleContains(Collider, bullet.Collider))
                {
                    OnHit();
                }
            }
        }

        public override void OnDraw()
        {
            // Draw the overall sprite
            BarrelSprite.OnDraw();
        }

        public void OnHit()
        {
            RemoveSceneObject(this);
            // transform.localPosition is the top-left of the collider that SpawnBarrel built, so
            // the explosion's 48 by 48 collider lines up with the barrel's.
            Game.SpawnExplosion(transform.localPosition);
        }
    }
}
