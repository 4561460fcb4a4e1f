/*
 * Checks the rules of single game objects by building each one directly, setting its position or
 * velocity, calling its per-frame update or collision method, and asserting on the result. Where a
 * timer decides when something happens, the test runs updates in a capped loop and asserts that
 * the frame count falls in a range. The camera and projectile tests read the shared static
 * XNACS1Base.World window, and each one sets it, through the Camera constructor or
 * SetWorldCoordinate, before asserting on it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Xunit;

namespace EscapePlan.Tests
{
    public class FrogRuleTests
    {
        [Fact]
        public void CollisionWithWallPushesOutAndBouncesInTheRegularAndCornerCases()
        {
            // The floor runs along y = 0 from x 0 to 20. The cases below expect a touching circle
            // of radius 1 to end with its center at y 2.
            Wall floor = new Wall(new Vector2(0, 0), new Vector2(20, 0), 2, 0.5f, 0.2f);

            // Center 1.5 above the floor line overlaps the floor. The test expects y to be pushed
            // to 2, the downward -1 to come back as 0.5, and the sideways 1 to drop to 0.8.
            CircleWithMass onTop = new CircleWithMass(new Vector2(10, 1.5f), 1);
            onTop.Velocity = new Vector2(1, -1);
            onTop.CollisionWithWall(floor);
            Assert.Equal(2f, onTop.CenterY, 0.001f);
            Assert.Equal(0.8f, onTop.VelocityX, 0.001f);
            Assert.Equal(0.5f, onTop.VelocityY, 0.001f);

            // Center x 20.2 is just past the end at 20 but still above the floor, so it is pushed
            // straight up to y 2 and x does not change.
            CircleWithMass overTheEnd = new CircleWithMass(new Vector2(20.2f, 1.5f), 1);
            overTheEnd.CollisionWithWall(floor);
            Assert.Equal(new Vector2(20.2f, 2f), overTheEnd.Center);

            // At x 20.5 and y 1.2 the circle meets the end point itself, so the push is sideways.
            // X goes to 21, one radius past the end, and the incoming -1 comes back as 0.8.
            CircleWithMass atTheEnd = new CircleWithMass(new Vector2(20.5f, 1.2f), 1);
            atTheEnd.Velocity = new Vector2(-1, 0);
            atTheEnd.CollisionWithWall(floor);
            Assert.Equal(21f, atTheEnd.CenterX, 0.001f);
            Assert.Equal(0.8f, atTheEnd.VelocityX, 0.001f);

            // Three units above the floor line, a radius-1 circle does not touch it, so its center
            // and velocity must stay as they were.
            CircleWithMass apart = new CircleWithMass(new Vector2(10, 3), 1);
            apart.Velocity = new Vector2(0, -1);
            apart.CollisionWithWall(floor);
            Assert.Equal(new Vector2(10, 3), apart.Center);
            Assert.Equal(new Vector2(0, -1), apart.Velocity);
        }

        [Fact]
        public void AnEnemyPatrolsItsPathInTurnAndThrowsOnItsTimer()
        {
            // The path is (10,0) then (0,0) and the enemy starts at (0,0), so it first heads right
            // toward x 10.
            List<Vector2> path = new List<Vector2> { new Vector2(10, 0), new Vector2(0, 0) };
            Enemy enemy = new Enemy(new Vector2(0, 0), 1, path);
            Assert.True(enemy.VelocityX > 0);

            // Two updates near the first point, at x 8, must turn it back. The state is asserted
            // to still read MovingRight at that moment.
            enemy.Center = new Vector2(8, 0);
            enemy.UpdateEnemy();
            enemy.UpdateEnemy();
            Assert.True(enemy.VelocityX < 0);
            Assert.Equal(Enemy.EnemyState.MovingRight, enemy.CurrentEnemyState);
            // Near the second point, at x 1, one update turns it right again.
            enemy.Center = new Vector2(1, 0);
            enemy.UpdateEnemy();
            Assert.True(enemy.VelocityX > 0);

            enemy.Center = new Vector2(5, 0);
            // The loop counts only while the state is MovingLeft, so any other state here gives 0
            // frames and fails the range check. The 200 cap stops a throw that never comes from
            // hanging the test.
            int frames = 0;
            while (enemy.CurrentEnemyState == Enemy.EnemyState.MovingLeft && frames < 200)
            {
                enemy.UpdateEnemy();
                frames++;
            }
            Assert.Equal(Enemy.EnemyState.ThrowingLeft, enemy.CurrentEnemyState);
            Assert.InRange(frames, 2, 151);
            // The throw lasts one update, then patrolling resumes.
            enemy.UpdateEnemy();
            Assert.Equal(Enemy.EnemyState.MovingLeft, enemy.CurrentEnemyState);
        }

        [Fact]
        public void APatrollingWallTurnsAtEachPointAndAVanishingWallComesAndGoes()
        {
            // Same two-point path as the enemy test: the platform heads right, turns near x 10
            // after two updates, and turns right again near x 2.
            List<Vector2> path = new List<Vector2> { new Vector2(10, 0), new Vector2(0, 0) };
            MovingWall platform = new MovingWall(new Vector2(0, 0), 8, 3, "Platform", path);
            Assert.True(platform.ShouldTravel);
            Assert.True(platform.VelocityX > 0);
            platform.Center = new Vector2(8, 0);
            platform.UpdateWall();
            platform.UpdateWall();
            Assert.True(platform.VelocityX < 0);
            platform.Center = new Vector2(2, 0);
            platform.UpdateWall();
            Assert.True(platform.VelocityX > 0);
            // Built on its first point, the platform starts still and only moves toward the second
            // point after two updates.
            MovingWall onItsFirstPoint = new MovingWall(new Vector2(10, 0), 8, 3, "Platform", path);
            Assert.Equal(Vector2.Zero, onItsFirstPoint.Velocity);
            onItsFirstPoint.UpdateWall();
            onItsFirstPoint.UpdateWall();
            Assert.True(onItsFirstPoint.VelocityX < 0);

            // The tile starts in the Visable state and collides with the frog. One update hides
            // it, and the loop then counts updates until it is back in the auto-draw set, capped
            // at 300.
            MovingWall tile = new MovingWall(new Vector2(0, 0), new Vector2(5, 0), 3, "WallImage1", MovingWall.MovingWallState.Visable);
            CircleWithMass frog = new CircleWithMass(new Vector2(2.5f, 2), 2);
            Assert.True(frog.Collided(tile));
            tile.UpdateWall();
            Assert.False(tile.IsInAutoDrawSet());
            Assert.False(frog.Collided(tile));
            int frames = 0;
            while (!tile.IsInAutoDrawSet() && frames < 300)
            {
                tile.UpdateWall();
                frames++;
            }
            Assert.InRange(frames, 50, 251);
        }

        [Fact]
        public void TheCameraChasesTheHeroAndKeepsInsideTheLevel()
        {
            // The level is 400 by 169 and the hero is at (200, 80). The window minimum (150,
            // 51.875) lies 50 left of and 28.125 below the hero.
            Camera camera = new Camera(new Vector2(200, 80), 400, 169);
            Assert.Equal(new Vector2(150, 51.875f), XNACS1Base.World.WorldMin);

            // In the default state the window follows at once: a 5-unit move right moves
            // WorldMin.X by 5.
            camera.UpdateCamera(new Vector2(205, 80));
            Assert.Equal(155f, XNACS1Base.World.WorldMin.X);

            // State 1 moves only part of the way: 0.75 of the 5 on the first update. After 100
            // more updates it settles about 33 left of the hero.
            camera.setState(1);
            camera.UpdateCamera(new Vector2(205, 80));
            Assert.Equal(155.75f, XNACS1Base.World.WorldMin.X);
            for (int i = 0; i < 100; i++)
            {
                camera.UpdateCamera(new Vector2(205, 80));
            }
            Assert.Equal(205f - 33f, XNACS1Base.World.WorldMin.X, 1f);

            // State 2 is checked on the vertical axis, with the window bottom 38 below the hero.
            camera.setState(2);
            camera.UpdateCamera(new Vector2(205, 120));
            Assert.Equal(120f - 38f, XNACS1Base.World.WorldMin.Y, 0.001f);

            // Near the top-right corner the window is held at (300, 112), and near the bottom-left
            // at the origin, so it stays inside the level.
            camera.UpdateCamera(new Vector2(360, 168));
            Assert.Equal(new Vector2(300, 112), XNACS1Base.World.WorldMin);
            camera.UpdateCamera(new Vector2(40, 1));
            Assert.Equal(Vector2.Zero, XNACS1Base.World.WorldMin);
        }

        [Fact]
        public void AProjectileBouncesOffTheSidesAndFloorAndVanishesOnceStopped()
        {
            // The window starts at the origin and is 100 wide. It is set here because other tests
            // change the shared World.
            XNACS1Base.World.SetWorldCoordinate(Vector2.Zero, 100);
            // Left of x 0 and moving left, one update reverses the horizontal speed but leaves x
            // at -1.
            Projectile dart = new Projectile(new Vector2(-1, 20), 1.5f, "SyringeLeft");
            dart.Velocity = new Vector2(-1, 1);
            dart.UpdateDart();
            Assert.Equal(new Vector2(1, 1), dart.Velocity);
            Assert.Equal(-1f, dart.CenterX);

            // At y 0 moving down, the dart bounces to moving up.
            dart.Center = new Vector2(50, 0);
            dart.Velocity = new Vector2(1, -1);
            dart.UpdateDart();
            Assert.Equal(new Vector2(1, 1), dart.Velocity);

            // At y 56 moving up, the velocity is left as it was.
            dart.Center = new Vector2(50, 56);
            dart.UpdateDart();
            Assert.Equal(new Vector2(1, 1), dart.Velocity);

            // Once stopped, the dart stays drawn for nine updates and is removed on the tenth.
            dart.ShouldTravel = false;
            for (int i = 0; i < 9; i++)
            {
                dart.UpdateDart();
            }
            Assert.True(dart.IsInAutoDrawSet());
            dart.UpdateDart();
            Assert.False(dart.IsInAutoDrawSet());
        }
    }
}
