/*
 * Names the screens Program switches between; CREDITS is a state Program handles by doing nothing.
 */
using MathLib;
using MathLib.Geometry;
using MathLib.SceneGraph;
using Raylib_cs;

namespace PriraRa
{
    internal enum EGameState
    {
        SPLASH, MENU, PLAY, GUIDE, CREDITS
    }
}
