/*
 * Holds every texture the game draws in static fields, so each screen and spawned object reads one
 * shared copy instead of loading its own. Load fills them all at once from image files under an
 * Assets folder. It has to run after the Raylib window exists, because loading a texture needs the
 * graphics context. It also has to run before any draw or spawn reads a field; until then each
 * field holds a default Texture2D.
 */
using Raylib_cs;

namespace PriraRa
{
    // Static used because assets are shared
    internal class Assets
    {
        // Background textures
        public static Texture2D backgroundTexture2;
        /// <summary>
        /// Game.Draw uses this as the field for 3 or 4 player matches. backgroundTexture2 covers 2
        /// players and is also drawn by Program.Draw beneath every screen.
        /// </summary>
        public static Texture2D backgroundTexture4;
        public static Texture2D controlsTexture;
        /// <summary>
        /// Game.DrawPauseMenu stretches this over the whole window while the match is paused.
        /// </summary>
        public static Texture2D pauseTexture;
        public static Texture2D heartTexture;
        /// <summary>
        /// Sheet that Game.SpawnBarrel cuts a 48 by 48 sprite from for each ExplosiveBarrel.
        /// </summary>
        public static Texture2D barrelTexture;
        // Victory screen textures
        public static Texture2D redWinTexture;
        /// <summary>
        /// Game.DrawWinConditions picks these by player number: 1 blue, 2 red, 3 yellow, 4 green.
        /// </summary>
        public static Texture2D blueWinTexture;
        public static Texture2D yellowWinTexture;
        public static Texture2D greenWinTexture;
        // Explosion sprite sheet
        public static Texture2D explosionTexture1;
        public static Texture2D explosionTexture2;
        public static Texture2D explosionTexture3;
        public static Texture2D explosionTexture4;
        // Tank textures
        public static Texture2D blueTankTexture;
        public static Texture2D blueTankBarrelTexture;
        public static Texture2D redTankTexture;
        public static Texture2D redTankBarrelTexture;
        public static Texture2D greenTankTexture;
        public static Texture2D greenTankBarrelTexture;
        public static Texture2D yellowTankTexture;
        public static Texture2D yellowTankBarrelTexture;
        // Bullet texture
        public static Texture2D bulletTexture;
        

        /// <summary>
        /// Paths are relative, so they resolve against the process's working directory and the
        /// program has to start in the folder that holds Assets.
        /// </summary>
        public static void Load()
        {
            // Background image
            Assets.backgroundTexture2 = Raylib.LoadTexture("Assets/Tiled_Field_New_2.png");
            Assets.backgroundTexture4 = Raylib.LoadTexture("Assets/Tiled_Field_New_4.png");
            Assets.controlsTexture = Raylib.LoadTexture("Assets/Controls.png");
            Assets.pauseTexture = Raylib.LoadTexture("Assets/PauseMenu.png");
            Assets.heartTexture = Raylib.LoadTexture("Assets/Heart.png");
            Assets.barrelTexture = Raylib.LoadTexture("Assets/ExplosiveCask.png");
            // Win condition textures
            Assets.redWinTexture = Raylib.LoadTexture("Assets/RedWins.png");
            Assets.blueWinTexture = Raylib.LoadTexture("Assets/BlueWins.png");
            Assets.yellowWinTexture = Raylib.LoadTexture("Assets/YellowWins.png");
            Assets.greenWinTexture = Raylib.LoadTexture("Assets/GreenWins.png");
            // Explosion load
            Assets.explosionTexture1 = Raylib.LoadTexture("Assets/Explosion_1.png");
            Assets.explosionTexture2 = Raylib.LoadTexture("Assets/Explosion_2.png");
            Assets.explosionTexture3 = Raylib.LoadTexture("Assets/Explosion_3.png");
            Assets.explosionTexture4 = Raylib.LoadTexture("Assets/Explosion_4.png");
            // Player load
            Assets.blueTankTexture = Raylib.LoadTexture("Assets/BlueTank.png");
            Assets.blueTankBarrelTexture = Raylib.LoadTexture("Assets/BlueTankGun.png");
            Assets.redTankTexture = Raylib.LoadTexture("Assets/RedTank.png");
            Assets.redTankBarrelTexture = Raylib.LoadTexture("Assets/RedTankGun.png");
            Assets.greenTankTexture = Raylib.LoadTexture("Assets/GreenTank.png");
            Assets.greenTankBarrelTexture = Raylib.LoadTexture("Assets/GreenTankGun.png");
            Assets.yellowTankTexture = Raylib.LoadTexture("Assets/YellowTank.png");
            Assets.yellowTankBarrelTexture = Raylib.LoadTexture("Assets/YellowTankGun.png");
            // Bullets load
            Assets.bulletTexture = Raylib.LoadTexture("Assets/Bullets.png");
        }
    }
}
