/*
 * Drives whole rounds through Program and Game against the one static scene. Each test either
 * starts a two-player round with StartRound or empties the scene itself. The tests then check
 * driving, firing, barrel hits, win detection, round reset and pausing.
 */
using System;
using MathLib;
using MathLib.SceneGraph;
using Xunit;

namespace PriraRa.Tests
{
    public class GameTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own Program and Game,
        /// but all of them share the static scene.
        /// </summary>
        private readonly Program program = new Program();

        // A new round of two players, on an emptied scene
        private Game StartRound()
        {
            // Ending first empties whatever an earlier test left, so BeginSceneGraph finds no
            // tanks and adds fresh ones.
            program.EndSceneGraph();
            // Clears a shot left pending in the static field, which would otherwise fire on the
            // first update.
            Program.currentPlayer = 0;
            program.BeginSceneGraph();
            program.game.AddWalls();
            program.game.AddBarrels();
            return program.game;
        }

        private static TankSceneObject Tank(int player)
        {
            // Returns null once that player's tank has left the scene, which the win test relies
            // on.
            return Array.Find(SceneObject.FindObjectsOfType<TankSceneObject>(), tank => tank._player == player);
        }

        [Fact]
        public void TankDrivesAlongItsAngleAndTurnsWrapRound()
        {
            StartRound();
            TankSceneObject tank = Tank(1);
            tank.MoveForwards();
            // Facing 0, one step forward takes x from 64 to 65.
            Assert.Equal(65, tank.transform.localPosition.x, 3);

            tank.TurnToLeft();
            // A left turn from 0 wraps to 2π − 0.05 rather than going negative.
            Assert.Equal(2 * MathF.PI - 0.05f, tank.transform.localEulerAngles, 4);
            tank.MoveBackwards();
            Assert.Equal(65 - MathF.Cos(-0.05f), tank.transform.localPosition.x, 3);
            Assert.Equal(64 - MathF.Sin(-0.05f), tank.transform.localPosition.y, 3);
            // From 2π − 0.01, a right turn of 0.05 wraps past 2π to 0.04.
            tank.transform.localEulerAngles = 2 * MathF.PI - 0.01f;
            tank.TurnToRight();
            Assert.Equal(0.04f, tank.transform.localEulerAngles, 4);

            tank.TurretTurnLeft();
            // The gun turns by the same step, in the barrel's own angle.
            Assert.Equal(2 * MathF.PI - 0.05f, tank.BarrelSprite.transform.localEulerAngles, 4);
        }

        [Fact]
        public void TankStaysOnScreenPastTheLeftAndTopEdges()
        {
            StartRound();
            TankSceneObject tank = Tank(1);
            // The centre is half a body from both edges. Driving toward smaller x, or backwards at
            // π/2 toward smaller y, must bring it no nearer.
            tank.transform.localPosition = new Vec2(16, 16);
            tank.transform.localEulerAngles = MathF.PI;
            tank.MoveForwards();
            Assert.True(tank.transform.localPosition.x >= 16);
            tank.transform.localEulerAngles = MathF.PI / 2;
            tank.MoveBackwards();
            Assert.True(tank.transform.localPosition.y >= 16);
        }

        [Fact]
        public void FiringMakesOneBulletAtTheGunTipThatMovesAlongTheGun()
        {
            Game game = StartRound();
            TankSceneObject tank = Tank(2);
            // Tank 2 faces π, so after one right gun turn the bullet heads at π + 0.05.
            tank.TurretTurnRight();
            Vec2 tip = tank.gunTip.GlobalPosition;

            tank.Shoot();
            // FireBullet spawns at the tip and sets currentPlayer back to 0.
            game.FireBullet();
            Bullet bullet = Assert.Single(SceneObject.FindObjectsOfType<Bullet>());
            Assert.Equal(0, Program.currentPlayer);
            Assert.Equal(tip.x, bullet.transform.localPosition.x, 3);
            Assert.Equal(tip.y, bullet.transform.localPosition.y, 3);

            bullet.OnUpdate();
            float heading = MathF.PI + 0.05f;
            // One update moves the bullet 5 along its heading.
            Assert.Equal(tip.x + 5 * MathF.Cos(heading), bullet.transform.localPosition.x, 3);
            Assert.Equal(tip.y + 5 * MathF.Sin(heading), bullet.transform.localPosition.y, 3);
        }

        [Fact]
        public void BulletOnABarrelRemovesItAndLeavesAnExplosion()
        {
            // A scene of only barrels and one bullet. The running flag is set directly, since
            // UpdateSceneGraph returns at once without it.
            program.EndSceneGraph();
            Game game = program.game;
            game.AddBarrels();
            game.CreateBullet(new Vec2(235, 126), 0);
            program.IsRunningSceneGraph = true;

            game.UpdateSceneGraph();
            // One of the four barrels is gone.
            Assert.Equal(3, SceneObject.FindObjectsOfType<ExplosiveBarrel>().Length);
            Explosion explosion = Assert.Single(SceneObject.FindObjectsOfType<Explosion>());
            Assert.Equal(216, explosion.ExplosionSprite.transform.GlobalPosition.x);
            Assert.Equal(102, explosion.ExplosionSprite.transform.GlobalPosition.y);
        }

        [Fact]
        public void HitsTakeATankOutAndTheLastOneWins()
        {
            Game game = StartRound();
            // With both tanks standing, no one has won yet.
            game.CheckWinConditions();
            Assert.Equal(0, game.winPlayer);

            for (int hit = 1; hit <= 3; hit++)
            {
                // Each bullet starts on tank 2's spot and is spent on its first update. The third
                // hit takes tank 2 out and player 1 wins.
                game.CreateBullet(new Vec2(1216, 688), 0);
                SceneObject.FindObjectsOfType<Bullet>()[0].OnUpdate();
                Assert.Empty(SceneObject.FindObjectsOfType<Bullet>());
                game.CheckWinConditions();
                Assert.Equal(hit < 3 ? 0 : 1, game.winPlayer);
            }
            Assert.Null(Tank(2));
            Assert.Equal(3, Tank(1).health);
        }

        [Fact]
        public void RoundEndAndNextStartGiveAFreshRound()
        {
            Game game = StartRound();
            // Moving tank 1 lets the later check at 64 show a fresh tank rather than the moved
            // one.
            Tank(1).MoveForwards();
            Tank(2).health = 0;
            game.CheckWinConditions();
            Assert.Equal(1, game.winPlayer);

            program.EndSceneGraph();
            Assert.False(program.IsRunningSceneGraph);
            Assert.Empty(SceneObject.FindObjectsOfType<SceneObject>());
            // With the scene empty, the winner goes back to 0.
            game.CheckWinConditions();
            Assert.Equal(0, game.winPlayer);

            program.BeginSceneGraph();
            game.AddWalls();
            game.AddBarrels();
            Assert.Equal(64, Tank(1).transform.localPosition.x);
            Assert.Equal(3, Tank(2).health);
            Assert.Equal(3, SceneObject.FindObjectsOfType<Wall>().Length);
            // A fresh round has three walls and four barrels again.
            Assert.Equal(4, SceneObject.FindObjectsOfType<ExplosiveBarrel>().Length);
        }

        [Fact]
        public void PausedRoundStaysAsItWas()
        {
            Game game = StartRound();
            game.CreateBullet(new Vec2(640, 100), 0);
            SceneObject[] round = SceneObject.FindObjectsOfType<SceneObject>();

            game.isPaused = true;
            // While paused, ending keeps the objects, beginning adds no tanks because tanks
            // remain, and updating does nothing. So the same objects stay in the same order, and
            // the bullet stays at x 640.
            program.EndSceneGraph();
            program.BeginSceneGraph();
            game.UpdateSceneGraph();

            Assert.Equal(round, SceneObject.FindObjectsOfType<SceneObject>());
            Assert.Equal(640, SceneObject.FindObjectsOfType<Bullet>()[0].transform.localPosition.x);
        }
    }
}
