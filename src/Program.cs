using Raylib_cs;
using System.Numerics;
using MathLib.SceneGraph;
using MathLib.Geometry;

namespace PriraRa
{
    internal partial class Program
    {
        // Dependent variables for window
        public int windowWidth = 1280;
        public int windowHeight = 752;
        public string windowTitle = "PriraRa";

        public void Update()
        {
            switch (EGameState.SPLASH)
            {
                case EGameState.MENU:
                    break;
                case EGameState.PLAY:
                    break;
                case EGameState.GUIDE:
                    break;
                case EGameState.CREDITS:
                    break;
            }
        }
        public void Draw()
        {
            string? specifier;

            Raylib.DrawTexturePro(Assets.backgroundTexture2, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, 1280, 752), new Vector2(0, 0), 0, Color.WHITE);
            specifier = getCurrentGamePlayerAsString();

            switch (EGameState.SPLASH)
            {
                case EGameState.MENU:
                    break;
                case EGameState.PLAY:
                    break;
                case EGameState.GUIDE:
                    break;
                case EGameState.CREDITS:
                    break;
            }
        }
      
        public void ChangeState(EGameState newState)
        {

        }
    }

}
