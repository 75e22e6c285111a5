/*
 * Base type whose virtual Update and Draw do nothing; each screen overrides the ones it needs.
 */
namespace PriraRa
{
    internal class GameState
    {
        protected Program program;
        public virtual void Update()
        {
        }
        public virtual void Draw()
        {
        }
    }
}
