/*
 * A player-controlled tank. Each update it reads the held keys to drive, turn the body and turn
 * the barrel, fires on a fresh key press, and then places its collider. The key bindings are
 * public fields with the same defaults, so each tank needs its own keys set from outside or all
 * tanks respond together. The body draws before the barrel, so the barrel appears on top.
 */
using System;
using Raylib_cs;
using MathLib.SceneGraph;
using MathLib.Geometry;

namespace PriraRa
{
    internal partial class TankSceneObject : SceneObject
    {
        /// <summary>
        /// Defaults shared by every instance; W and S drive, A and D turn the body, Q and E turn
        /// the barrel, Space fires.
        /// </summary>
        public KeyboardKey MoveForward = KeyboardKey.W;
        public KeyboardKey MoveBackward = KeyboardKey.S;
        public KeyboardKey TurnLeft = KeyboardKey.A;
        public KeyboardKey TurnRight = KeyboardKey.D;
        public KeyboardKey GunTurnLeft = KeyboardKey.Q;
        public KeyboardKey GunTurnRight = KeyboardKey.E;
        public KeyboardKey Fire = KeyboardKey.Space;

        /// <summary>
        /// Starts as 32 by 32 at the origin until PlaceCollider first runs.
        /// </summary>
        public Rect Collider { get; set; } = new Rect(0, 0, 32, 32);
        public Color Color { get; set; } = Color.White;
        public SpriteObject BodySprite { get; set; }
        public SpriteObject BarrelSprite { get; set; }

        public override void OnUpdate()
        {
            if (Raylib.IsKeyDown(MoveForward))
                MoveForwards();
            if (Raylib.IsKeyDown(MoveBackward))
                MoveBackwards();
            if (Raylib.IsKeyDown(TurnLeft))
                TurnToLeft();
            if (Raylib.IsKeyDown(TurnRight))
                TurnToRight();
            if (Raylib.IsKeyDown(GunTurnLeft))
                TurretTurnLeft();
            if (Raylib.IsKeyDown(GunTurnRight))
                TurretTurnRight();
            // IsKeyPressed is true only on the frame the key goes down, so holding Space fires
            // once.
            if (Raylib.IsKeyPressed(Fire))
                Shoot();
            // Runs after all movement, so bullets test against this frame's position.
            PlaceCollider();
        }


        public override void OnDraw()
        {
            // Draw the base of the tank sprite
            this.BodySprite.OnDraw();

            // Draw the barrel sprite
            this.BarrelSprite.OnDraw();
        }

        // Function to move forwards, works on low-speed logic
        public void MoveForwards()
        {
            // Basic movement
            this.transform.localPosition.x += MathF.Cos(this.transform.localEulerAngles);
            // cos and sin give a unit step, so each coordinate changes by at most 1 pixel.
            this.transform.localPosition.y += MathF.Sin(this.transform.localEulerAngles);
            // Edge-of-screen movement restriction
            if (this.transform.localPosition.x >= 1264)
                this.transform.localPosition.x--;
            // Limits are 16 pixels in from each edge of the 1280 by 752 window: 1264 and 736. The
            // 1 pixel pullback cancels the step. For example, x 1263.5 heading right becomes
            // 1264.5, hits the limit and goes back to 1263.5.
            if (this.transform.localPosition.y >= 736)
                this.transform.localPosition.y--;
            if (this.transform.localPosition.x <= 16)
                this.transform.localPosition.x++;
            if (this.transform.localPosition.y <= 16)
                this.transform.localPosition.y++;
        }
        // Function to move backwards, works on low-speed logic
        public void MoveBackwards()
        {
            this.transform.localPosition.x -= MathF.Cos(this.transform.localEulerAngles);
            // Same unit step in reverse, so the same 1 pixel pullback holds the bounds.
            this.transform.localPosition.y -= MathF.Sin(this.transform.localEulerAngles);
            // Edge-of-screen movement restriction
            if (this.transform.localPosition.x >= 1264)
                this.transform.localPosition.x--;
            if (this.transform.localPosition.y >= 736)
                this.transform.localPosition.y--;
            if (this.transform.localPosition.x <= 16)
                this.transform.localPosition.x++;
            if (this.transform.localPosition.y <= 16)
                this.transform.localPosition.y++;
        }
        // Function to turn to the left on the tank
        // Code keeps the angle within the realm of 2π
        public void TurnToLeft()
        {
            // 0.05 radians per frame, about 126 frames for a full turn. Below zero it wraps, so
            // 0.03 becomes −0.02 and then about 6.263, keeping the angle in [0, 2π).
            this.transform.localEulerAngles -= 0.05f;
            if (this.transform.localEulerAngles < 0)
                this.transform.localEulerAngles += 2 * MathF.PI;
        }
        // Function to turn to the right on the tank
        public void TurnToRight()
        {
            this.transform.localEulerAngles += 0.05f;
            // Wraps downward so the angle stays below 2π.
            if (this.transform.localEulerAngles >= 2 * MathF.PI)
                this.transform.localEulerAngles -= 2 * MathF.PI;
        }
        // Function to turn to the left on the tank's cannon
        // Code keeps the angle within the realm of 2π
        public void TurretTurnLeft()
        {
            // Changes only the barrel sprite's angle, so the body's heading and driving direction
            // are unaffected.
            this.BarrelSprite.transform.localEulerAngles -= 0.05f;
            if (this.BarrelSprite.transform.localEulerAngles < 0)
                this.BarrelSprite.transform.localEulerAngles += 2 * MathF.PI;
        }
        // Function to turn to the right on the tank's cannon
        public void TurretTurnRight()
        {
            this.BarrelSprite.transform.localEulerAngles += 0.05f;
            if (this.BarrelSprite.transform.localEulerAngles >= 2 * MathF.PI)
                this.BarrelSprite.transform.localEulerAngles -= 2 * MathF.PI;
        }
        public void Shoot()
        {
            // Writes the firing tank's player number into the static Program.currentPlayer; a
            // value outside 1 to 4 leaves it unchanged.
            switch(_player)
            {
                case 1:
                    Program.currentPlayer = 1;
                    break;
                case 2:
                    Program.currentPlayer = 2;
                    break;
                case 3:
                    Program.currentPlayer = 3;
                    break;
                case 4:
                    Program.currentPlayer = 4;
                    break;
            }
        }
    }
}
