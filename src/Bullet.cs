using MathLib.SceneGraph;
using MathLib.Geometry;
using Raylib_cs;

namespace PriraRa
{
    internal class Bullet : SceneObject
    {
        public Rect Collider { get; set; }
        public Color Color { get; set; } = Raylib.SKYBLUE;
        public SpriteObject BulletSprite { get; set; } = new SpriteObject();
        public Texture2D BulletTexture { get; set; }

        public override void OnUpdate()
        {

        }

        public override void OnDraw()
        {
           BulletSprite.OnDraw();
        }


    }
}
