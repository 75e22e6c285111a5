using Raylib_cs;
using MathLib.SceneGraph;

namespace PriraRa
{
    internal partial class Program
    {
        // Player whose tank has just fired; the game turns it into a bullet
        public static int currentPlayer = 0;
        // Screens
        public EGameState currentState = EGameState.SPLASH;
        public SplashScreen splashScreen = new SplashScreen();
        public MenuScreen menuScreen = new MenuScreen();
        public GuideScreen guideScreen = new GuideScreen();
        public Game game;
        // Players picked on the menu
        public int gamePlayer = 2;
        public bool IsRunningSceneGraph { get; set; } = false;

        public Program()
        {
            // Game keeps this Program to read the player count and scene state.
            game = new Game(this);
        }

        static void Main()
        {
            Program program = new Program();
            // The window opens first because Raylib needs it before textures can be loaded.
            Raylib.InitWindow(program.windowWidth, program.windowHeight, program.windowTitle);
            Raylib.SetTargetFPS(60);
            Assets.Load();
            while (!Raylib.WindowShouldClose())
            {
                program.Update();
                Raylib.BeginDrawing();
                program.Draw();
                Raylib.EndDrawing();
            }
            Raylib.CloseWindow();
        }

        public string getCurrentGamePlayerAsString()
        {
            return gamePlayer + " Players";
        }

        // Run the round's scene; a scene with no tanks gets one for each player
        public void BeginSceneGraph()
        {
            IsRunningSceneGraph = true;
            // A scene kept from a pause still has its tanks, so resuming adds no second set.
            if (FindObjectsOfType<TankSceneObject>().Length == 0)
            {
                // Players count from 1, because 0 in currentPlayer means no shot.
                for (int player = 1; player <= game.GetGamePlayer(); player++)
                    AddSceneObject(new TankSceneObject(player));
            }
        }

        // Stop the round's scene; only a round's end, not a pause, clears it
        public void EndSceneGraph()
        {
            IsRunningSceneGraph = false;
            // A paused round keeps its objects so BeginSceneGraph can resume it unchanged.
            if (!game.isPaused)
            {
                // The copy lets each object be removed while looping.
                foreach (SceneObject sceneObject in FindObjectsOfType<SceneObject>())
                    RemoveSceneObject(sceneObject);
            }
        }
    }
}
