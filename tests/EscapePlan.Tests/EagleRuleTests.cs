/*
 * Checks three eagle-stage types on their own, with no game running. The tests cover MovingWall
 * travel and turning, Shield placement from the eagle's position and from walls, and Needle launch
 * velocities. Each case builds the object, calls its update method, and compares positions or
 * velocities with values traced by hand.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace EscapePlan.Tests
{
    public class EagleRuleTests
    {
        [Fact]
        public void AMovingWallTurnsBackAtTheEndOfItsTravelEachWay()
        {
            foreach (MovingWall.MovingWallState way in new[] { MovingWall.MovingWallState.Up, MovingWall.MovingWallState.Down,
                                                                MovingWall.MovingWallState.Left, MovingWall.MovingWallState.Right })
            {
                // Each wall starts at (10, 10). Whichever way it starts, 20 updates keep the cross
                // axis at 10 and the travel axis between 7 and 13, three units either side of the
                // start.
                MovingWall wall = new MovingWall(new Vector2(10, 10), 3, 15, 1, 0, way, 3, "stone", 1);
                float least = 10;
                float most = 10;
                for (int i = 0; i < 20; i++)
                {
                    wall.UpdateWall();
                    bool vertical = way == MovingWall.MovingWallState.Up || way == MovingWall.MovingWallState.Down;
                    float at = vertical ? wall.CenterY : wall.CenterX;
                    Assert.Equal(10f, vertical ? wall.CenterX : wall.CenterY);
                    least = System.Math.Min(least, at);
                    most = System.Math.Max(most, at);
                }
                Assert.Equal(7f, least);
                Assert.Equal(13f, most);
            }

            // Step by step for Up: one update gives 11, and three give 13 while still heading Up.
            // The fourth update turns the wall to Down and moves it in that same update, to 12, so
            // it never passes 13.
            MovingWall up = new MovingWall(new Vector2(10, 10), 3, 15, 1, 0, MovingWall.MovingWallState.Up, 3, "stone", 1);
            up.UpdateWall();
            Assert.Equal(11f, up.CenterY);
            up.UpdateWall();
            up.UpdateWall();
            Assert.Equal(MovingWall.MovingWallState.Up, up.mCurrentDirection);
            up.UpdateWall();
            Assert.Equal(MovingWall.MovingWallState.Down, up.mCurrentDirection);
            Assert.Equal(12f, up.CenterY);
        }

        [Fact]
        public void TheShieldKeepsAheadOfTheEagleAndStandsOffTheWallItRunsInto()
        {
            Shield shield = new Shield();
            Assert.Equal(new Vector2(470, 95), shield.Center);

            // With the eagle beside it, the shield steps one unit away: an eagle at x 475 moves it
            // from 470 to 469, and an eagle at 464 moves it back to 470. On y the steps differ: an
            // eagle above at y 100 drops it 3.5 to 91.5, and an eagle below at y 85 lifts it 2 to
            // 93.5. An eagle far off, at (420, 150), leaves it where it is.
            shield.UpdateShield(new Vector2(475, 96));
            Assert.Equal(new Vector2(469, 95), shield.Center);
            shield.UpdateShield(new Vector2(464, 95));
            Assert.Equal(new Vector2(470, 95), shield.Center);
            shield.UpdateShield(new Vector2(470, 100));
            Assert.Equal(new Vector2(470, 91.5f), shield.Center);
            shield.UpdateShield(new Vector2(470, 85));
            Assert.Equal(new Vector2(470, 93.5f), shield.Center);
            shield.UpdateShield(new Vector2(420, 150));
            Assert.Equal(new Vector2(470, 93.5f), shield.Center);

            // Against the brick at (440, 95), RunIntoWall leaves the shield on the side the push
            // came from. Pushed left, it sits at 445.5, 5.5 right of the brick's center; pushed
            // right, at 434.5. Pushed down, it sits at y 101.5, 6.5 above; pushed up, at 88.5, 6.5
            // below.
            Wall brick = new Wall(new Vector2(440, 95), 5, 2, "brick");
            shield.UpdateShield(new Vector2(476, 93.5f));
            shield.RunIntoWall(brick);
            Assert.Equal(new Vector2(445.5f, 93.5f), shield.Center);
            shield.UpdateShield(new Vector2(400, 93.5f));
            shield.RunIntoWall(brick);
            Assert.Equal(new Vector2(434.5f, 93.5f), shield.Center);
            shield.UpdateShield(new Vector2(434.5f, 100));
            shield.RunIntoWall(brick);
            Assert.Equal(new Vector2(434.5f, 101.5f), shield.Center);
            shield.UpdateShield(new Vector2(434.5f, 80));
            shield.RunIntoWall(brick);
            Assert.Equal(new Vector2(434.5f, 88.5f), shield.Center);
        }

        [Fact]
        public void NeedlesFlyTheirWayAndFall()
        {
            Needle left = new Needle(Vector2.Zero, Needle.Direction.Left, true);
            Needle lobbedLeft = new Needle(Vector2.Zero, Needle.Direction.Left, false);
            Needle right = new Needle(Vector2.Zero, Needle.Direction.Right, true);
            Needle lobbedRight = new Needle(Vector2.Zero, Needle.Direction.Right, false);
            Needle down = new Needle(Vector2.Zero, Needle.Direction.Down, false);

            // Straight needles fly at one unit per frame. Lobbed ones start faster, 2.5 sideways
            // and 1.7 upward. A right needle's sprite is turned 180 degrees and a down needle's
            // 90; the down needle starts at rest but is still marked to travel.
            Assert.Equal(new Vector2(-1, 0), left.Velocity);
            Assert.Equal(new Vector2(-2.5f, 1.7f), lobbedLeft.Velocity);
            Assert.Equal(new Vector2(1, 0), right.Velocity);
            Assert.Equal(180f, right.RotateAngle);
            Assert.Equal(new Vector2(2.5f, 1.7f), lobbedRight.Velocity);
            Assert.Equal(Vector2.Zero, down.Velocity);
            Assert.Equal(90f, down.RotateAngle);
            Assert.True(down.ShouldTravel);

            // Two updates bring the down needle's vertical speed to -0.196, so each update adds
            // -0.098.
            down.UpdateNeedle();
            down.UpdateNeedle();
            Assert.Equal(-0.196f, down.VelocityY, 0.0001f);
        }
    }
}
