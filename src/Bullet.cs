/*
 * Moves a projectile straight along its heading each update and keeps a 24 by 24 collider centred
 * on it. It tests its position as a point against each tank's collider. On a hit the tank loses
 * one health and is removed at zero, and the bullet removes itself. Drawing goes to the child
 * sprite that Game.CreateBullet attaches.
 */
using System;
using MathLib;
using MathLib.SceneGraph;
using MathLib.Geometry;
using Raylib_cs;

namespace PriraRa
{
    internal class Bullet : SceneObject
    {
        public Rect Collider { get; set; }
        public Color Color { get; set; } = Color.SkyBlue;
        public SpriteObject BulletSprite { get; set; } = new SpriteObject();
        public Texture2D BulletTexture { get; set; }

        /// <summary>
        /// Pixels per update, not scaled by frame time, so the bullet moves faster at a higher
        /// frame rate.
        /// </summary>
        public float speed = 5.0f;

        public override void OnUpdate()
        {
            // Move along the heading at a steady speed, the collider with it
            transform.localPosition.x += MathF.Cos(transform.localEulerAngles + MathF.PI / 2) * speed;
            transform.localPosition.y += MathF.Sin(transform.localEulerAngles + MathF.PI / 2) * speed;
            Collider = new Rect(transform.localPosition.x - 12, transform.localPosition.y - 12, 24, 24);

            // A tank whose body the bullet reaches loses one health, and the bullet is used up
            foreach (TankSceneObject tank in FindObjectsOfType<TankSceneObject>())
            {
                // A zero-size rectangle at the bullet's position makes this a point-in-rectangle
                // test.
                if (MathHelper.RectangleContains(tank.Collider, new Rect(transform.localPosition.x, transform.localPosition.y, 0, 0)))
                {
                    tank.health--;
                    if (tank.health == 0)
                        RemoveSceneObject(tank);
                    RemoveSceneObject(this);
                    // Stopping here means one bullet damages at most one tank.
                    break;
                }
            }
        }

        public override void OnDraw()
        {
           BulletSprite.OnDraw();
        }


    }
}
