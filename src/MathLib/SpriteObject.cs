/*
 * Draws one frame of a horizontal sprite sheet on each call. The frame is chosen from time
 * accumulated across draws. The frame is placed at the transform's global position, stretched to
 * width and height, and rotated by the global angle.
 */
using System;
using System.Numerics;
using Raylib_cs;

namespace MathLib.SceneGraph
{
    // A sprite sheet of frames side by side, drawn at its transform's place and rotation
    public class SpriteObject : SceneObject
    {
        // Frames a second
        public float speed = 24;
        public bool playLoop;

        private Texture2D texture;
        private int sheetY;
        private int frameWidth;
        private int frameHeight;
        /// <summary>
        /// Starts at 1, so the modulo in OnDraw has a nonzero divisor for an object built with the
        /// empty constructor.
        /// </summary>
        private int frameCount = 1;
        private float width;
        private float height;
        /// <summary>
        /// Seconds summed over draws, so the animation only advances while the object is drawn.
        /// </summary>
        private float playTime;

        public SpriteObject()
        {
        }

        public SpriteObject(string name, int sheetWidth, int sheetY, int frameWidth, int frameHeight, float width, float height, int frameCount, bool playLoop, Texture2D texture)
        {
            this.sheetY = sheetY;
            this.frameWidth = frameWidth;
            this.frameHeight = frameHeight;
            this.width = width;
            this.height = height;
            this.frameCount = frameCount;
            this.playLoop = playLoop;
            this.texture = texture;
        }

        public override void OnDraw()
        {
            // Step through the frames, looping or holding the last
            playTime += Raylib.GetFrameTime();
            // At speed 24 after 0.5 s, frame is 12. With four frames, looping gives 0 and holding
            // gives 3.
            int frame = (int)(playTime * speed);
            frame = playLoop ? frame % frameCount : Math.Min(frame, frameCount - 1);

            Vec2 position = transform.GlobalPosition;
            // The frame picks the column and sheetY picks the row.
            Rectangle source = new Rectangle(frame * frameWidth, sheetY, frameWidth, frameHeight);
            Rectangle destination = new Rectangle(position.x, position.y, width, height);
            // Raylib takes degrees, so the radians are converted. A zero origin turns the sprite
            // about its top-left corner, which is the global position.
            Raylib.DrawTexturePro(texture, source, destination, Vector2.Zero, transform.GlobalEulerAngles * 180 / MathF.PI, Color.White);
        }
    }
}
