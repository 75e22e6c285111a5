/*
 * Builds a player's tank. The constructor picks that player's textures, starting corner, heading
 * and keys. It then hangs a body sprite and a barrel sprite off the tank's transform, and a gun
 * tip off the barrel. As a result, the tip's global position follows both the tank's rotation and
 * the gun's. The collider is a Rect snapshot of the tank's position and stays where it was put
 * until PlaceCollider runs again.
 */
using System;
using Raylib_cs;
using MathLib;
using MathLib.SceneGraph;
using MathLib.Geometry;
using Transform = MathLib.SceneGraph.Transform;

namespace PriraRa
{
    internal partial class TankSceneObject
    {
        public int? _player;
        public int? health = 3;
        // Where the gun's bullets start
        public Transform gunTip = new Transform();

        public TankSceneObject(int player)
        {
            // Any number outside 2 to 4, not only 1, falls through to the blue textures at (64,
            // 64).
            _player = player;
            Texture2D bodyTexture = Assets.blueTankTexture;
            Texture2D barrelTexture = Assets.blueTankBarrelTexture;
            transform.localPosition = new Vec2(64, 64);

            // Each player's colour, corner and keys; player 1 keeps the defaults
            switch (player)
            {
                case 2:
                    bodyTexture = Assets.redTankTexture;
                    barrelTexture = Assets.redTankBarrelTexture;
                    transform.localPosition = new Vec2(1216, 688);
                    // Angle π makes the tank face toward smaller x, back across from its
                    // right-hand start.
                    transform.localEulerAngles = MathF.PI;
                    MoveForward = KeyboardKey.I;
                    MoveBackward = KeyboardKey.K;
                    TurnLeft = KeyboardKey.J;
                    TurnRight = KeyboardKey.L;
                    GunTurnLeft = KeyboardKey.U;
                    GunTurnRight = KeyboardKey.O;
                    Fire = KeyboardKey.M;
                    break;
                case 3:
                    bodyTexture = Assets.yellowTankTexture;
                    barrelTexture = Assets.yellowTankBarrelTexture;
                    transform.localPosition = new Vec2(1216, 64);
                    transform.localEulerAngles = MathF.PI;
                    MoveForward = KeyboardKey.Up;
                    MoveBackward = KeyboardKey.Down;
                    TurnLeft = KeyboardKey.Left;
                    TurnRight = KeyboardKey.Right;
                    GunTurnLeft = KeyboardKey.Delete;
                    GunTurnRight = KeyboardKey.PageDown;
                    Fire = KeyboardKey.End;
                    break;
                case 4:
                    bodyTexture = Assets.greenTankTexture;
                    barrelTexture = Assets.greenTankBarrelTexture;
                    transform.localPosition = new Vec2(64, 688);
                    MoveForward = KeyboardKey.Kp8;
                    MoveBackward = KeyboardKey.Kp5;
                    TurnLeft = KeyboardKey.Kp4;
                    TurnRight = KeyboardKey.Kp6;
                    GunTurnLeft = KeyboardKey.Kp7;
                    GunTurnRight = KeyboardKey.Kp9;
                    Fire = KeyboardKey.Kp0;
                    break;
            }

            // The body turns with the tank about its centre, the gun turns on the body
            BodySprite = new SpriteObject("BodySprite", 32, 0, 32, 32, 32, 32, 1, false, bodyTexture);
            BodySprite.transform.parent = transform;
            // Half the 32-pixel size, rotated with the tank, keeps the body centred at any angle.
            // At angle π the corner lands at +16, +16, and drawing turned 180° from there covers
            // the same square.
            BodySprite.transform.localPosition = new Vec2(-16, -16);
            BarrelSprite = new SpriteObject("BarrelSprite", 28, 0, 28, 6, 28, 6, 1, false, barrelTexture);
            // With no offset, the barrel pivots at the tank's centre. Its own angle is the gun's
            // turn, added to the tank's.
            BarrelSprite.transform.parent = transform;
            gunTip.parent = BarrelSprite.transform;
            // The barrel's far end, at mid-height of its 6 pixels. For tank 2 at (1216, 688)
            // facing π with the gun straight, the tip is (1216 − 28, 688 − 3) = (1188, 685).
            gunTip.localPosition = new Vec2(28, 3);
            PlaceCollider();
        }

        // The collider covers the tank's body wherever it drives
        public void PlaceCollider()
        {
            // Centred like the body: a tank at (64, 64) gets the box from (48, 48) to (80, 80).
            Collider = new Rect(transform.localPosition.x - 16, transform.localPosition.y - 16, 32, 32);
        }
    }
}
