/*
 * Draws one fixed line of blue text and has no per-frame logic. Program leaves this screen for the
 * menu on Backspace.
 */
using Raylib_cs;

namespace PriraRa
{
    internal class GuideScreen : GameState
    {
        public override void Update()
        {
            // No Update here
        }
        public override void Draw()
        {
            Raylib.DrawText("Example Guide Text", 42, 25, 50, Color.Blue);
        }
        


    }
}
