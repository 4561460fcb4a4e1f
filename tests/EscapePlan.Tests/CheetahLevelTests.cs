/*
 * Checks the second playable stage end to end through the Play helper. StartLevelTwo builds a
 * Game1 at that stage, Get reads its private fields by name, Hold advances frames with keys held,
 * and MoveHero places the hero directly. Each test owns its game through a using declaration. The
 * last test drives a MovingWall on its own with UpdateWall and no game running.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace EscapePlan.Tests
{
    public class CheetahLevelTests
    {
        [Fact]
        public void LevelTwoLoadsWithTheCheetahInView()
        {
            using Game1 game = Play.StartLevelTwo();

            // Single() asserts the stage has exactly one background, the 550 by 210 castle, whose
            // height later bounds the camera (WorldMax.Y <= 210).
            XNACS1Rectangle castle = Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Single();
            Assert.Equal("castle", castle.Texture);
            Assert.Equal(new Vector2(550, 210), new Vector2(castle.Width, castle.Height));
            List<Wall> walls = Play.Get<List<Wall>>(game, "mStationaryWallSet");
            Assert.Contains(walls, w => w is MovingWall && w.Color == Color.Red);
            Assert.Equal(11, Play.Get<List<Enemy>>(game, "mEnemy").Count);
            Assert.Equal(new Vector2(500, 68), Play.Get<XNACS1Rectangle>(game, "Key").Center);
            Hero cheetah = Play.Get<Hero>(game, "mHero");
            Assert.Equal(Hero.HeroChar.Cheetah, cheetah.Character);
            Assert.Equal(new Vector2(10, 190), cheetah.Center);
            Assert.True(Play.InView(cheetah.Center));
        }

        [Fact]
        public void TheCheetahRunsStandsJumpsAndStopsWithTheCameraInsideTheLevel()
        {
            using Game1 game = Play.StartLevelTwo();
            Hero cheetah = Play.Get<Hero>(game, "mHero");

            // Sixty idle frames let the cheetah fall from its start at y 190 and come to rest on
            // the ground near 174.5.
            Play.Hold(game, 60);
            Assert.True(cheetah.OnGround);
            Assert.Equal(174.5f, cheetah.CenterY, 1f);

            // Ten frames right take it from x 10 to 25, 1.5 per frame. Two frames left take it
            // back 3 to 22 at the same speed, and each turn swaps the facing texture.
            Play.Hold(game, 10, Keys.Right);
            Assert.Equal(25f, cheetah.CenterX, 0.5f);
            Assert.Equal("cheetahRight", cheetah.Texture);
            Play.Hold(game, 2, Keys.Left);
            Assert.Equal(22f, cheetah.CenterX, 0.5f);
            Assert.Equal("cheetahLeft", cheetah.Texture);

            // One frame of A lifts it above 185, over its 174.5 resting height, and one frame of B
            // then zeroes the horizontal speed.
            Play.Hold(game, 1, Keys.A);
            Assert.True(cheetah.CenterY > 185);
            Play.Hold(game, 1, Keys.B);
            Assert.Equal(0f, cheetah.VelocityX);

            // After a long run right the camera has scrolled (WorldMin.X above 0) yet still shows
            // the cheetah and never shows above the castle's 210 height.
            Play.Hold(game, 60, Keys.Right);
            Assert.True(XNACS1Base.World.WorldMin.X > 0);
            Assert.True(Play.InView(cheetah.Center));
            Assert.True(XNACS1Base.World.WorldMax.Y <= 210);
        }

        [Fact]
        public void TheScientistsPatrolTheirPaths()
        {
            using Game1 game = Play.StartLevelTwo();
            List<Enemy> scientists = Play.Get<List<Enemy>>(game, "mEnemy");
            // Each scientist's patrol points come from its private mPatrol list, so paths[i]
            // belongs to scientists[i].
            List<List<Vector2>> paths = scientists.Select(s => Play.Get<List<Vector2>>(s, "mPatrol")).ToList();
            HashSet<(int, int)> reached = new HashSet<(int, int)>();

            // For 300 frames, any patrol point a scientist comes within 3 units of is stored as a
            // (scientist, point) pair. The set drops repeat visits, so the final count equals the
            // total number of points only if every point of every path was reached.
            for (int frame = 0; frame < 300; frame++)
            {
                Play.Hold(game, 1);
                for (int i = 0; i < scientists.Count; i++)
                {
                    // A NaN position would never fall within 3 units of a point, so it is caught
                    // here with the scientist's index in the message instead of showing up only as
                    // a low count.
                    Assert.True(float.IsFinite(scientists[i].CenterX) && float.IsFinite(scientists[i].CenterY), $"scientist {i}");
                    for (int point = 0; point < paths[i].Count; point++)
                    {
                        if ((scientists[i].Center - paths[i][point]).Length() < 3)
                        {
                            reached.Add((i, point));
                        }
                    }
                }
            }

            Assert.Equal(paths.Sum(p => p.Count), reached.Count);
        }

        [Fact]
        public void TheKeyEndsTheLevelAndStartLeadsThroughTheEagleIntroToTheEagleLevel()
        {
            using Game1 game = Play.StartLevelTwo();
            // Putting the hero on the key at (500, 68) starts the finish: 31 frames later the
            // state is CheetahFinish and the camera shows the last background.
            Play.MoveHero(game, new Vector2(500, 68));

            Play.Hold(game, 31);
            Assert.Equal("CheetahFinish", Play.State(game));
            Assert.True(Play.InView(Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Last().Center));

            // Enter leaves the finish screen. After 30 frames the eagle intro shows with mLevel
            // still 2, and only an Enter on the intro raises it to 3 and loads the eagle.
            Play.Press(game, Keys.Enter);
            Play.Hold(game, 30);
            Assert.Equal("EagleIntro", Play.State(game));
            Assert.Equal(2, Play.Get<int>(game, "mLevel"));
            XNACS1Rectangle intro = Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Single();
            Assert.Equal("EagleIntro", intro.Texture);
            Assert.True(Play.InView(intro.Center));

            Play.Hold(game, 1, Keys.Enter);
            Assert.Equal("Level", Play.State(game));
            Assert.Equal(3, Play.Get<int>(game, "mLevel"));
            Assert.Equal(Hero.HeroChar.Eagle, Play.Get<Hero>(game, "mHero").Character);
        }

        [Fact]
        public void AShrinkingWallShrinksToItsLeastThenGrowsBack()
        {
            // Built directly, outside any game. The first UpdateWall leaves a width of 19.9; at
            // that 0.1 per step, reaching the floor of about 8 takes roughly 119 more steps, which
            // fits inside the 130 run.
            MovingWall platform = new MovingWall(new Vector2(0, 0), new Vector2(20, 0), 3, 0.3f, 0.3f, 8f);
            Vector2 center = platform.Center;

            platform.UpdateWall();
            Assert.Equal(19.9f, platform.Width, 0.001f);
            float least = platform.Width;
            for (int i = 0; i < 130; i++)
            {
                platform.UpdateWall();
                least = System.Math.Min(least, platform.Width);
            }
            Assert.InRange(least, 8f, 8.2f);
            // Ending above the least width shows the wall turned and began to grow within the same
            // 130 steps.
            Assert.True(platform.Width > least);
            for (int i = 0; i < 130; i++)
            {
                platform.UpdateWall();
            }
            // After 130 more steps it is still under 19.9 and the center has not moved, so the
            // wall shrinks and grows about a fixed center.
            Assert.True(platform.Width < 19.9f);
            Assert.Equal(center, platform.Center);
        }
    }
}
