using Raylib_cs;

namespace PriraRa
{
    internal class MenuScreen : GameState
    {
        public Color textColor = Color.YELLOW;
        public Color backColor = Color.RED;

        public override void Update()
        {
            // No Update here
        }
        public override void Draw()
        {
        }
    }
}
