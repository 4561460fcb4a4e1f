/*
 * Checks FinalBoss's jump rules with no game running. Each test builds a fresh boss and a row of
 * blocks, then reads UpdateBoss's return codes, the boss's velocity and its position frame by
 * frame. A new boss rests on block 6.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace EscapePlan.Tests
{
    public class BossRuleTests
    {
        /// <summary>
        /// There are twelve 4.8 by 3.0 blocks, 5 apart from x 722.5 at y 710; the boss's rest y of
        /// 720.5 is 710 + 1.5 + 9.
        /// </summary>
        private static Wall[] Blocks()
        {
            Wall[] blocks = new Wall[12];
            for (int i = 0; i < 12; i++)
            {
                blocks[i] = new Wall(new Vector2(722.5f + 5 * i, 710), 4.8f, 3.0f, "brick");
            }
            return blocks;
        }

        [Fact]
        public void TheBossRestsAHundredFramesThenJumpsInEighteenStepsAndLands()
        {
            FinalBoss boss = new FinalBoss();
            Wall[] blocks = Blocks();

            // UpdateBoss returns 0 for 99 resting frames and 1 on the hundredth, when the jump
            // begins, then 2 for each of 18 arc steps, 4 on landing, and 0 again.
            for (int i = 1; i < 100; i++)
            {
                Assert.Equal(0, boss.UpdateBoss());
            }
            Assert.Equal(1, boss.UpdateBoss());
            Assert.True(boss.jumping);

            boss.NextBlock(blocks);
            int target = boss.current_block;
            // The boss starts on block 6, so jump_left means a target below 6.
            Assert.Equal(target < 6, boss.jump_left);
            for (int i = 0; i < 18; i++)
            {
                Assert.Equal(2, boss.UpdateBoss());
                Assert.True(boss.CenterY >= 720.5f - 0.01f);
            }
            Assert.Equal(blocks[target].CenterX, boss.CenterX, 0.01f);
            Assert.Equal(720.5f, boss.CenterY, 0.01f);
            Assert.Equal(4, boss.UpdateBoss());
            Assert.False(boss.jumping);
            Assert.Equal(0, boss.UpdateBoss());
        }

        [Fact]
        public void NextBlockPicksAStandingBlockAtLeastTwoAwayOrStrandsTheBoss()
        {
            FinalBoss boss = new FinalBoss();
            Wall[] blocks = Blocks();
            for (int i = 0; i < 12; i++)
            {
                // Blocks 2, 5, 6 and 7 stand; 5 and 7 are only one from 6, so 2 is the one choice.
                // Once 2 falls and 9 stands, the boss picks 9, to the right.
                blocks[i].Survives = i == 2 || i == 5 || i == 6 || i == 7;
            }

            boss.NextBlock(blocks);
            Assert.Equal(2, boss.current_block);
            Assert.True(boss.jump_left);
            Assert.False(boss.stranded);

            blocks[2].Survives = false;
            blocks[9].Survives = true;
            boss.current_block = 6;
            boss.NextBlock(blocks);
            Assert.Equal(9, boss.current_block);
            Assert.False(boss.jump_left);

            blocks[2].Survives = false;
            blocks[9].Survives = false;
            boss.current_block = 6;
            // With no standing block two or more away, the boss is stranded in place with zero
            // velocity but still travelling.
            boss.NextBlock(blocks);
            Assert.True(boss.stranded);
            Assert.Equal(6, boss.current_block);
            Assert.Equal(Vector2.Zero, boss.Velocity);
            Assert.True(boss.ShouldTravel);
        }

        [Fact]
        public void AStrandedBossHopsWhereItIsAndFallsWhileAirborne()
        {
            FinalBoss boss = new FinalBoss();
            Wall[] blocks = Blocks();
            for (int i = 0; i < 12; i++)
            {
                blocks[i].Survives = i == 6;
            }
            boss.NextBlock(blocks);
            Assert.True(boss.stranded);

            // A stranded boss returns 3 every frame. After 100 frames it hops straight up at 2.7,
            // losing 0.15 a frame, and keeps x 752.5 = 722.5 + 5 × 6.
            for (int i = 0; i < 100; i++)
            {
                Assert.Equal(3, boss.UpdateBoss());
                Assert.False(boss.Airborne);
            }
            Assert.Equal(3, boss.UpdateBoss());
            Assert.True(boss.Airborne);
            Assert.Equal(new Vector2(0, 2.7f), boss.Velocity);
            boss.UpdateBoss();
            Assert.Equal(2.55f, boss.VelocityY, 0.001f);
            Assert.Equal(752.5f, boss.CenterX);
        }
    }
}
