/*
 * Wraps DrawTexturePro so a whole texture can be drawn stretched to any width and height.
 */
using Raylib_cs;
using System.Numerics;

namespace Raylib_cs
{
    class RaylibExt
    {
        public static void DrawTexture(Texture2D texture, float xPos, float yPos, float width, float height, Color color, float rotation = 0f, float xOrigin = 0.0f, float yOrigin = 0.0f)
        {
            // The source is the full texture. Rotation is in degrees about the origin, measured
            // from the destination's top-left.
            Rectangle source = new Rectangle(0, 0, texture.Width, texture.Height);
            Rectangle destination = new Rectangle(xPos, yPos, width, height);
            Vector2 origin = new Vector2(xOrigin, yOrigin);
            Raylib.DrawTexturePro(texture, source, destination, origin, rotation, color);
        }
    }
}
