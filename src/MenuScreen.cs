/*
 * Draws the menu's title and key instructions in text over a solid colour. Program handles the
 * keys it lists.
 */
using Raylib_cs;

namespace PriraRa
{
    internal class MenuScreen : GameState
    {
        /// <summary>
        /// Public because Program.Draw reuses it for the player count line at y 300, between the
        /// lines at 240 and 400.
        /// </summary>
        public Color textColor = Color.Yellow;
        public Color backColor = Color.Red;

        public override void Update()
        {
            // No Update here
        }
        public override void Draw()
        {
            // Clearing to a solid colour covers the background Program.Draw has already painted.
            Raylib.ClearBackground(backColor);
            Raylib.DrawText("PriraRa", 100, 80, 80, textColor);
            Raylib.DrawText("Press 2, 3 or 4 to pick the players:", 100, 240, 40, textColor);
            Raylib.DrawText("Enter: start the match", 100, 400, 40, textColor);
            Raylib.DrawText("G: guide (Backspace: back to this menu)", 100, 460, 40, textColor);
        }
    }
}
