/*
 * Drives the game through its last level with the Play helpers and checks the state each stage
 * leaves. Each test starts at level three or four, moves the hero, runs frames and presses keys,
 * then fetches state by name: blocks, beakers, boss, needles and pictures. BreakTheBossesLanding
 * strands the boss for the two win tests, which follow its fall, the win picture, and the End and
 * Credits screens that Enter steps through.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace EscapePlan.Tests
{
    public class BossLevelTests
    {
        // Carries a beaker over the block that the boss jumps to and drops it there, so the block is gone when the boss lands
        private static void BreakTheBossesLanding(Game1 game)
        {
            List<XNACS1Rectangle> beakers = Play.Get<List<XNACS1Rectangle>>(game, "beakers");
            FinalBoss boss = Play.Get<FinalBoss>(game, "fboss");
            Play.MoveHero(game, beakers[0].Center);
            Play.Hold(game, 1);
            // The loop ends on the frame the boss starts a jump; by then current_block already
            // names the block it is jumping to, as the jump test relies on.
            while (!boss.jumping)
            {
                Play.Hold(game, 1);
            }
            // A carried beaker hangs 2.4 left of the hero, so this puts it over the target block,
            // with blocks 5 apart from x 722.5: for block 3 the hero goes to 739.9 and the beaker
            // to 737.5.
            Play.MoveHero(game, new Vector2(722.5f + 5 * boss.current_block + 2.4f, 718));
            Play.Hold(game, 1);
            Play.Press(game, Keys.B);
        }

        [Fact]
        public void LevelFourLoadsTheChasmTheBeakersAndTheBoss()
        {
            Game1 game = Play.StartLevelThree();
            Play.MoveHero(game, new Vector2(496.5f, 52.5f));
            string cues = Play.Cues(() => Play.Hold(game, 101));

            using (game)
            {
                Assert.Equal(4, Play.Get<int>(game, "mLevel"));
                Assert.Contains("FrogBackgroundMusic2 0.7", cues);
                Assert.Equal(Color.Black, Play.Get<XNACS1Rectangle>(game, "Chasm").Color);
                Wall[] blocks = Play.Get<Wall[]>(game, "blocks");
                Assert.Equal(12, blocks.Length);
                Assert.All(blocks, b => Assert.True(b.Survives && b.IsInAutoDrawSet()));
                List<XNACS1Rectangle> beakers = Play.Get<List<XNACS1Rectangle>>(game, "beakers");
                Assert.Equal(4, beakers.Count(b => b.CenterX == 704));
                Assert.Equal(4, beakers.Count(b => b.CenterX == 796));
                FinalBoss boss = Play.Get<FinalBoss>(game, "fboss");
                Assert.Equal(6, boss.current_block);
                Assert.Equal(blocks[6].CenterX, boss.CenterX);
                // The boss rests on block 6: 1.5 is half of a 3.0-high block, and 9 more puts the
                // boss's centre above it.
                Assert.Equal(blocks[6].CenterY + 1.5f + 9f, boss.CenterY);
                Assert.Equal(new Vector2(750, 745), Play.Get<Hero>(game, "mHero").Center);
                // Level four's world window starts at (700, 700), and the hero begins at its
                // middle x of 750.
                Assert.Equal(new Vector2(700, 700), XNACS1Base.World.WorldMin);
            }
        }

        [Fact]
        public void BeakersArePickedUpCarriedAndDroppedToBreakABlock()
        {
            using Game1 game = Play.StartLevelFour();
            List<XNACS1Rectangle> beakers = Play.Get<List<XNACS1Rectangle>>(game, "beakers");
            Wall[] blocks = Play.Get<Wall[]>(game, "blocks");
            XNACS1Rectangle beaker = beakers[0];

            Play.MoveHero(game, beaker.Center);
            Play.Hold(game, 1);
            // From (735, 725) the carried beaker sits at (732.6, 721), over blocks[2] at x 732.5,
            // so the drop below breaks that block.
            Hero eagle = Play.MoveHero(game, new Vector2(735, 725));
            Play.Hold(game, 1);
            Assert.Equal(eagle.Center + new Vector2(-2.4f, -4f), beaker.Center);

            HashSet<string> acid = new HashSet<string>();
            string cues = Play.Cues(() =>
            {
                Play.Press(game, Keys.B);
                for (int i = 0; i < 40; i++)
                {
                    Play.Hold(game, 1);
                    acid.Add(blocks[2].Texture);
                }
            });
            Assert.Contains("glass", cues);
            Assert.False(beaker.IsInAutoDrawSet());
            Assert.False(blocks[2].Survives);
            Assert.False(blocks[2].IsInAutoDrawSet());
            // xUnit's Subset takes the superset first, so every texture from acid1 to acid7 must
            // show on the block during the 40 frames.
            Assert.Subset(acid, new HashSet<string> { "acid1", "acid2", "acid3", "acid4", "acid5", "acid6", "acid7" });
            Assert.True(blocks[1].Survives && blocks[3].Survives);

            for (int used = 1; used < 9; used++)
            {
                Play.MoveHero(game, beakers[used].Center);
                Play.Hold(game, 1);
                // Dropped from here, the beaker goes to x 710, left of the first block at 722.5.
                // The count stays 8 through the sixth such drop, then reads 9 and 10.
                Play.MoveHero(game, new Vector2(712.4f, 745));
                Play.Press(game, Keys.B);
                Play.Hold(game, 50);
                Assert.Equal(used < 7 ? 8 : used + 2, beakers.Count);
            }
        }

        [Fact]
        public void TheBossRestsThenJumpsInAnArcToAStandingBlockAndThrowsNeedles()
        {
            using Game1 game = Play.StartLevelFour();
            FinalBoss boss = Play.Get<FinalBoss>(game, "fboss");
            Wall[] blocks = Play.Get<Wall[]>(game, "blocks");
            Vector2 rest = boss.Center;
            List<Needle> needles = Play.Get<List<Needle>>(game, "mGravityNeedles");
            HashSet<Needle> seen = new HashSet<Needle>(needles);
            bool thrown = false;

            int frames = 0;
            while (!boss.jumping && frames < 200)
            {
                Assert.Equal(rest, boss.Center);
                Play.Hold(game, 1);
                frames++;
                foreach (Needle needle in needles.Where(n => seen.Add(n)))
                {
                    // A needle counts as thrown by the boss when stepping it back one frame of
                    // Velocity puts it within 0.01 of the boss's centre.
                    thrown |= (needle.Center - needle.Velocity - boss.Center).Length() < 0.01f;
                }
            }
            // The rest lasts about a hundred frames; the range allows the count to begin a frame
            // or two into the rest.
            Assert.InRange(frames, 98, 100);
            Assert.True(thrown);

            int block = boss.current_block;
            float highest = boss.CenterY;
            while (boss.jumping)
            {
                Play.Hold(game, 1);
                highest = System.Math.Max(highest, boss.CenterY);
            }
            // The jump skips at least one block, rises at least 4.9 above the rest height, and
            // ends at rest height on the target block's centre.
            Assert.True(System.Math.Abs(block - 6) >= 2);
            Assert.True(highest >= rest.Y + 4.9f);
            Assert.Equal(blocks[block].CenterX, boss.CenterX, 0.01f);
            Assert.Equal(rest.Y, boss.CenterY, 0.01f);
            Assert.True(blocks[block].Survives);
            Assert.False(boss.stranded);
        }

        [Fact]
        public void WhenTheBossFallsOutOfTheWorldTheWinPictureShowsOnTop()
        {
            using Game1 game = Play.StartLevelFour();
            FinalBoss boss = Play.Get<FinalBoss>(game, "fboss");
            BreakTheBossesLanding(game);

            // With the landing block gone, the boss is stranded, and 20 frames on it is in the air
            // and falling.
            Play.Hold(game, 20);
            Assert.True(boss.stranded && boss.Airborne);
            Assert.True(boss.VelocityY < 0);
            for (int i = 0; i < 200 && boss.CenterY >= 0; i++)
            {
                Play.Hold(game, 1);
            }

            XNACS1Rectangle win = Play.Get<XNACS1Rectangle>(game, "GameWin");
            // The win picture shows one frame after the boss drops below y 0, not on that frame.
            Assert.False(win.Visible);
            Play.Hold(game, 1);
            Assert.True(win.Visible);
            // This is the centre of the world window at (700, 700), 100 wide and 56.25 high: 700 +
            // 28.125.
            Assert.Equal(new Vector2(750, 728.125f), win.Center);
            // The last member of the auto-draw set is drawn last, so it lands on top.
            Assert.Same(win, XNACS1Primitive.sAutoDrawSet.Last());
            Assert.Equal("EagleFinish", Play.State(game));
        }

        [Fact]
        public void AfterTheWinStartShowsTheEndThenTheCreditsThenCloses()
        {
            using Game1 game = Play.StartLevelFour();
            FinalBoss boss = Play.Get<FinalBoss>(game, "fboss");
            BreakTheBossesLanding(game);
            for (int i = 0; i < 300 && Play.State(game) != "EagleFinish"; i++)
            {
                Play.Hold(game, 1);
            }

            Play.Press(game, Keys.Enter);
            Assert.Equal("End", Play.State(game));
            Assert.Equal("End", Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Single().Texture);
            // The End screen puts the world window back at the origin, 100 wide, as Initialize
            // sets it.
            Assert.Equal(Vector2.Zero, XNACS1Base.World.WorldMin);
            Assert.Equal(100f, XNACS1Base.World.WorldDimension.X);

            Play.Press(game, Keys.Enter);
            Assert.Equal("Credits", Play.State(game));
            Assert.Equal("Credits", Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Single().Texture);
            Assert.False(Play.Closes(game));

            Play.Press(game, Keys.Enter);
            // Only the third Enter, pressed from Credits, closes the game.
            Assert.True(Play.Closes(game));
        }
    }
}
