/*
 * Drives the screen flow with currentState. Update runs the active screen's Update and applies the
 * key presses that change state. Enter leads from splash to menu. 2, 3 or 4 set gamePlayer, Enter
 * starts play, G opens the guide and Backspace returns. In PLAY, game.Update runs before
 * game.UpdateSceneGraph. Draw first paints backgroundTexture2 over the window, then the active
 * screen on top.
 */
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
        /// <summary>
        /// 1280 by 752 matches the source rectangle used for the full-screen images, so they draw
        /// at 1 to 1 scale.
        /// </summary>
        public int windowHeight = 752;
        public string windowTitle = "PriraRa";

        public void Update()
        {
            switch (currentState)
            {
                case EGameState.SPLASH:
                    splashScreen.Update();
                    // The state changes only at the end of this Update, so the MENU case is not
                    // reached until the next one. Because IsKeyPressed is true for a single frame,
                    // one Enter press does not also start a match.
                    if (Raylib.IsKeyPressed(KeyboardKey.Enter))
                        ChangeState(EGameState.MENU);
                    break;
                case EGameState.MENU:
                    menuScreen.Update();
                    // The keys are checked in order, so if several are pressed in the same frame,
                    // the last one, 4, wins.
                    if (Raylib.IsKeyPressed(KeyboardKey.Two))
                        gamePlayer = 2;
                    if (Raylib.IsKeyPressed(KeyboardKey.Three))
                        gamePlayer = 3;
                    if (Raylib.IsKeyPressed(KeyboardKey.Four))
                        gamePlayer = 4;
                    if (Raylib.IsKeyPressed(KeyboardKey.Enter))
                        ChangeState(EGameState.PLAY);
                    if (Raylib.IsKeyPressed(KeyboardKey.G))
                        ChangeState(EGameState.GUIDE);
                    break;
                case EGameState.PLAY:
                    // game.Update goes first, so a scene graph it begins is updated in the same
                    // frame.
                    game.Update();
                    game.UpdateSceneGraph();
                    break;
                case EGameState.GUIDE:
                    guideScreen.Update();
                    if (Raylib.IsKeyPressed(KeyboardKey.Backspace))
                        ChangeState(EGameState.MENU);
                    break;
                case EGameState.CREDITS:
                    break;
            }
        }
        public void Draw()
        {
            // Drawn for every state; MENU clears over it and the other screens draw on top of it.
            Raylib.DrawTexturePro(Assets.backgroundTexture2, new Rectangle(0, 0, 1280, 752), new Rectangle(0, 0, windowWidth, windowHeight), new Vector2(0, 0), 0, Color.White);

            switch (currentState)
            {
                case EGameState.SPLASH:
                    splashScreen.Draw();
                    break;
                case EGameState.MENU:
                    menuScreen.Draw();
                    Raylib.DrawText(getCurrentGamePlayerAsString(), 100, 300, 40, menuScreen.textColor);
                    break;
                case EGameState.PLAY:
                    game.Draw();
                    break;
                case EGameState.GUIDE:
                    guideScreen.Draw();
                    break;
                case EGameState.CREDITS:
                    break;
            }
        }
      
        /// <summary>
        /// Only sets currentState. No screen object is rebuilt or reset, so each keeps its fields
        /// across changes.
        /// </summary>
        public void ChangeState(EGameState newState)
        {
            currentState = newState;
        }
    }

}
