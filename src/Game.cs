/*
 * Runs a match. P toggles pause. When no scene graph runs, nobody has won and the game is not
 * paused, Update starts one with walls and barrels. Each frame it checks for a sole surviving tank
 * and ends the graph 1.5 seconds after a win. Draw layers the field, the walls, the scene objects,
 * then the win and pause overlays, and last the controls image. The spawn helpers build bullets,
 * barrels and explosions, each with a child sprite parented to its transform. winPlayer, isPaused
 * and aliveTime carry this state from frame to frame.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using MathLib;
using MathLib.SceneGraph;
using MathLib.Geometry;
using Raylib_cs;

namespace PriraRa
{
    internal partial class Game : GameState
    {
        /// <summary>
        /// 0 means no winner; 1 to 4 is the player number of the last tank standing.
        /// </summary>
        public int winPlayer = 0;
        public bool isPaused = false;
        /// <summary>
        /// Seconds between a win and the end of the scene graph.
        /// </summary>
        public float restartTime = 1.5f;
        /// <summary>
        /// Counts seconds since a winner was found; set back to 0 when the graph ends.
        /// </summary>
        public float aliveTime = 0.0f;
        public override void Update()
        {
            if (Raylib.IsKeyPressed(KeyboardKey.P))
                isPaused = !isPaused;
            // Each new scene graph gets a fresh set of walls and barrels here.
            if (!program.IsRunningSceneGraph && winPlayer == 0 && isPaused == false)
            {
                program.BeginSceneGraph();
                AddWalls();
                AddBarrels();
            }
            // If paused, pause the scene graph
            if (isPaused)
            {
                // UpdatePauseMenu runs with the graph ended, and the graph is begun again straight
                // after.
                program.EndSceneGraph();
                UpdatePauseMenu();
                program.BeginSceneGraph();
            }

            // Check for win conditions
            CheckWinConditions();

            // End this Scene Graph once a player has won
            if (winPlayer != 0)
            {
                // GetFrameTime is the last frame's length in seconds; at 60 frames per second
                // about 90 frames pass before 1.5 is reached.
                aliveTime += Raylib.GetFrameTime();
                if (aliveTime >= restartTime)
                {
                    // Resetting makes the next win's delay start from zero.
                    program.EndSceneGraph();
                    aliveTime = 0.0f;
                }
            }
        }

        public override void Draw()
        {
            // The source rectangle matches the 1280 by 752 image and is stretched to the window. A
            // player count other than 2, 3 or 4 draws no field here, leaving Program.Draw's
            // background showing.
            if (GetGamePlayer() == 2)
                Raylib.DrawTexturePro(Assets.backgroundTexture2, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, program.windowWidth, program.windowHeight), new Vector2(0, 0), 0, Color.White);
            if (GetGamePlayer() == 3 || GetGamePlayer() == 4)
                Raylib.DrawTexturePro(Assets.backgroundTexture4, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, program.windowWidth, program.windowHeight), new Vector2(0, 0), 0, Color.White);

            // Walls go under the scene graph's objects, so tanks and bullets draw over them.
            DrawObstacles();
            DrawSceneGraph();

            if (winPlayer != 0)
                DrawWinConditions(winPlayer);
            if (isPaused)
                DrawPauseMenu();

            // Drawn last, so it sits above the pause and win overlays.
            Raylib.DrawTexturePro(Assets.controlsTexture, new Rectangle(0, 0, 384, 256), new Rectangle(1060, 620, 384, 256), new Vector2(0, 0), 0, Color.White);
        }

        /// <summary>
        /// Counts tanks whose health is not 0, and winPlayer takes the player of the last one
        /// counted. Any count other than exactly one sets winPlayer back to 0. For example, healths
        /// 2, 0, 0 make the first tank's player the winner; healths 2, 1, 0 give 0, and so does an
        /// empty scene.
        /// </summary>
        public void CheckWinConditions()
        {
            // Find all Tank Objects
            List<TankSceneObject> Tanks = new List<TankSceneObject>(FindObjectsOfType<TankSceneObject>());

            // Check if each tank now has a 0 value of health
            int tanksAlive = 0;
            foreach(TankSceneObject tank in Tanks)
            {
                if (tank.health.Value != 0)
                {
                    winPlayer = tank._player.Value;
                    tanksAlive++;
                }
            }
            // Player that is alive "wins"
            if (tanksAlive != 1)
                winPlayer = 0;
        }

        /// <summary>
        /// Walls have no draw method of their own. Each is drawn here from its collider as a brown
        /// fill with a 3 pixel dark brown outline.
        /// </summary>
        public void DrawObstacles()
        {
            List<Wall> Walls = new List<Wall>(FindObjectsOfType<Wall>());
            foreach (Wall wall in Walls)
            {
                Raylib.DrawRectangleRec(wall.Collider, Color.Brown);
                Raylib.DrawRectangleLinesEx(wall.Collider, 3, Color.DarkBrown);
            }
        }

        public void DrawWinConditions(int playerWin)
        {
            // Any number outside 1 to 4 draws nothing.
            switch (playerWin)
            {
                case 1:
                    Raylib.DrawTexturePro(Assets.blueWinTexture, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, program.windowWidth, program.windowHeight), new Vector2(0, 0), 0, Color.White);
                    break;
                case 2:
                    Raylib.DrawTexturePro(Assets.redWinTexture, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, program.windowWidth, program.windowHeight), new Vector2(0, 0), 0, Color.White);
                    break;
                case 3:
                    Raylib.DrawTexturePro(Assets.yellowWinTexture, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, program.windowWidth, program.windowHeight), new Vector2(0, 0), 0, Color.White);
                    break;
                case 4:
                    Raylib.DrawTexturePro(Assets.greenWinTexture, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, program.windowWidth, program.windowHeight), new Vector2(0, 0), 0, Color.White);
                    break;
                default:
                    break;
            }
        }
        public void DrawPauseMenu()
        {
            Raylib.DrawTexturePro(Assets.pauseTexture, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, program.windowWidth, program.windowHeight), new Vector2(0, 0), 0, Color.White);
        }

        /// <summary>
        /// Takes the heading in radians and stores it less π/2; Bullet.OnUpdate adds the π/2 back
        /// when it moves.
        /// </summary>
        public void CreateBullet(Vec2 pos, float rot)
        {
            Bullet newBullet = new Bullet();
            newBullet.transform.localPosition.x = pos.x;
            newBullet.transform.localPosition.y = pos.y;
            newBullet.transform.localEulerAngles = rot - MathF.PI / 2;
            // Top-left at pos minus 12 keeps the 24 by 24 collider centred on pos, as
            // Bullet.OnUpdate also does.
            newBullet.Collider = new Rect(pos.x - 12, pos.y - 12, 24, 24);
            newBullet.Color = Color.White;
            newBullet.BulletTexture = Assets.bulletTexture;
            newBullet.BulletSprite = new SpriteObject("BulletSprite", 96, 0, 24, 24, 24, 24, 4, false, Assets.bulletTexture);
            // Parenting makes the sprite follow the bullet. The −12 offset puts the 24 by 24 image
            // over the collider.
            newBullet.BulletSprite.transform.parent = newBullet.transform;
            newBullet.BulletSprite.transform.localPosition.x = -12;
            newBullet.BulletSprite.transform.localPosition.y = -12;
            newBullet.BulletSprite.speed = 24;
            newBullet.BulletSprite.playLoop = true;

            AddSceneObject(newBullet);
        }
        public void UpdatePauseMenu()
        {
        }

        /// <summary>
        /// Each wall's collider has its top-left at the wall's position, and Update calls this once
        /// per new scene graph.
        /// </summary>
        public void AddWalls()
        {
            // Left-most wall
            Wall nwWall = new Wall();
            nwWall.transform.localPosition.x = 72;
            nwWall.transform.localPosition.y = 336;
            nwWall.Collider = new Rect(nwWall.transform.localPosition.x, nwWall.transform.localPosition.y, 112, 48);
            AddSceneObject(nwWall);
            // Right-most wall
            Wall neWall = new Wall();
            neWall.transform.localPosition.x = 1232;
            neWall.transform.localPosition.y = 336;
            neWall.Collider = new Rect(neWall.transform.localPosition.x, neWall.transform.localPosition.y, 112, 48);
            AddSceneObject(neWall);


            Wall centreWall = new Wall();
            // 640 − 24 = 616, so the 48 wide block spans x 616 to 664 around the centre of a 1280
            // wide field; y is 48 × 11 = 528.
            centreWall.transform.localPosition.x = 640 - 48 / 2;
            centreWall.transform.localPosition.y = 48 * 11;
            centreWall.Collider = new Rect(centreWall.transform.localPosition.x, centreWall.transform.localPosition.y, 48, 48);
            AddSceneObject(centreWall);
        }

        /// <summary>
        /// Puts one barrel near each corner of the field, at x 216 or 1020 and y 102 or 628.
        /// </summary>
        public void AddBarrels()
        {
            Vec2 nwBarrelPos = new Vec2(216, 102);
            SpawnBarrel(nwBarrelPos);
            
            Vec2 neBarrelPos = new Vec2(1020, 102);
            SpawnBarrel(neBarrelPos);

            Vec2 seBarrelPos = new Vec2(1020, 628);
            SpawnBarrel(seBarrelPos);
            
            Vec2 swBarrelPos = new Vec2(216, 628);
            SpawnBarrel(swBarrelPos);
        }

        public void SpawnBarrel(Vec2 pos)
        {
            ExplosiveBarrel newBarrel = new ExplosiveBarrel();
            newBarrel.transform.localPosition.x = pos.x;
            newBarrel.transform.localPosition.y = pos.y;
            // Position is the collider's top-left corner, not its centre.
            newBarrel.Collider = new Rect(pos.x, pos.y, 48, 48);
            newBarrel.Color = Color.White;
            newBarrel.BarrelTexture = Assets.barrelTexture;
            newBarrel.BarrelSprite = new SpriteObject("BarrelSprite", 48, 0, 48, 48, 48, 48, 1, false, Assets.barrelTexture);
            newBarrel.BarrelSprite.transform.parent = newBarrel.transform;

            AddSceneObject(newBarrel);
        }

        /// <summary>
        /// Being static lets ExplosiveBarrel.OnHit call it through the type name without a Game
        /// instance. Only explosionTexture1 is used for the sprite.
        /// </summary>
        public static void SpawnExplosion(Vec2 pos)
        {
            Explosion newExplosion = new Explosion();
            newExplosion.transform.localPosition.x = pos.x;
            newExplosion.transform.localPosition.y = pos.y;
            newExplosion.Collider = new Rect(pos.x, pos.y, 48, 48);
            newExplosion.Color = Color.White;
            newExplosion.ExplosionSprite = new SpriteObject("Explosion", 48 * 8, 0, 48, 48, 48, 48, 8, false, Assets.explosionTexture1);
            newExplosion.ExplosionSprite.transform.parent = newExplosion.transform;

            AddSceneObject(newExplosion);
        }
    }
}
