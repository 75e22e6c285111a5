/*
 * Title screen with two lines of white text over Program's background; Program moves to the menu
 * on Enter.
 */
using Raylib_cs;

namespace PriraRa
{
    internal class SplashScreen : GameState
    {
        public override void Update()
        {
        }
        public override void Draw()
        {
            Raylib.DrawText("PriraRa", 440, 250, 100, Color.White);
            Raylib.DrawText("Press Enter to continue", 400, 400, 40, Color.White);
        }

       
    }
}
