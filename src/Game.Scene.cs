// Game reaches the one shared scene unqualified, as the scene's own objects do
global using static MathLib.SceneGraph.SceneObject;
using MathLib.SceneGraph;

namespace PriraRa
{
    internal partial class Game
    {
        public Game(Program program)
        {
            this.program = program;
        }

        public int GetGamePlayer()
        {
            return program.gamePlayer;
        }

        // Every object of a running round updates once a frame; nothing does while paused
        public void UpdateSceneGraph()
        {
            if (!program.IsRunningSceneGraph || isPaused)
                return;
            // The array is a copy, so objects added or removed during OnUpdate, such as new
            // bullets or explosions, do not disturb this loop.
            foreach (SceneObject sceneObject in FindObjectsOfType<SceneObject>())
            {
                sceneObject.OnUpdate();
                // This check runs once per object, but FireBullet clears the mark, so one shot
                // makes at most one bullet.
                if (Program.currentPlayer != 0)
                    FireBullet();
            }
        }

        public void DrawSceneGraph()
        {
            foreach (SceneObject sceneObject in FindObjectsOfType<SceneObject>())
                sceneObject.OnDraw();
        }

        // The player that has just shot fires a bullet from its gun's tip, where the gun points
        public void FireBullet()
        {
            foreach (TankSceneObject tank in FindObjectsOfType<TankSceneObject>())
            {
                if (tank._player == Program.currentPlayer)
                    CreateBullet(tank.gunTip.GlobalPosition, tank.gunTip.GlobalEulerAngles);
            }
            // Clear the mark so later checks make no second bullet from the same shot.
            Program.currentPlayer = 0;
        }
    }
}
