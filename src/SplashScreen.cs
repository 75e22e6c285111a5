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
        }

       
    }
}
