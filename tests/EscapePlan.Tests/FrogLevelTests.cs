/*
 * Plays the frog stage through Play.StartLevelOne and checks loading, walking, the camera,
 * jumping, enemies, damage, power-ups, rebirth, music, the boss and the hand-off to the next
 * stage. Each test reads Game1's private fields by name with Play.Get, advances frames with
 * Play.Hold while keys are held, or teleports the hero with Play.MoveHero. The sound cue names
 * collected by Play.Cues show which event fired. Projectiles are inserted straight into the game's
 * lists so that a hit or a landing happens on a chosen frame.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace EscapePlan.Tests
{
    public class FrogLevelTests
    {
        [Fact]
        public void LevelOneLoadsWithTheFrogInView()
        {
            using Game1 game = Play.StartLevelOne();

            Assert.Equal(12, Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Count);
            Assert.NotEmpty(Play.Get<List<Wall>>(game, "mStationaryWallSet"));
            List<MovingWall> moving = Play.Get<List<MovingWall>>(game, "mMovingWallSet");
            // Moving walls are told apart by their mCurrentDirection: 5 are in Patrol and 8 in
            // Visable.
            Assert.Equal(5, moving.Count(w => w.mCurrentDirection == MovingWall.MovingWallState.Patrol));
            Assert.Equal(8, moving.Count(w => w.mCurrentDirection == MovingWall.MovingWallState.Visable));
            Assert.NotEmpty(Play.Get<List<Wall>>(game, "mDamagingWallSet"));
            Assert.Equal(17, Play.Get<List<Enemy>>(game, "mEnemy").Count);
            Assert.Equal(13, Play.Get<List<PowerUps>>(game, "mPowerUps").Count);
            Assert.All(new[] { "mStaminaBar", "mVelocityBar", "mLifeBar" }, bar => Assert.True(Play.Get<XNACS1Rectangle>(game, bar).IsInAutoDrawSet()));
            Hero frog = Play.Get<Hero>(game, "mHero");
            Assert.Equal(Hero.HeroChar.Frog, frog.Character);
            // The frog starts at (50, 126.5625), above the ground it later rests on.
            Assert.Equal(new Vector2(50, 126.5625f), frog.Center);
            Assert.True(Play.InView(frog.Center));
        }

        [Fact]
        public void TheFrogFallsLandsStandsAndWalks()
        {
            using Game1 game = Play.StartLevelOne();
            Hero frog = Play.Get<Hero>(game, "mHero");

            // From the start the frog falls and, within 60 frames, rests with its center at about
            // 116. Sixty more frames must not move it, which would show any sinking or bouncing.
            Play.Hold(game, 60);
            Assert.True(frog.OnGround);
            Assert.Equal(116f, frog.CenterY, 0.5f);
            Play.Hold(game, 60);
            Assert.Equal(116f, frog.CenterY, 0.5f);

            // Walking is one unit per frame: 20 frames right take x from 50 to 70, and 10 frames
            // left take it back to 60 with the height unchanged.
            Play.Hold(game, 20, Keys.Right);
            Assert.Equal(70f, frog.CenterX, 1f);
            Play.Hold(game, 10, Keys.Left);
            Assert.Equal(60f, frog.CenterX, 1f);
            Assert.Equal(116f, frog.CenterY, 0.5f);
        }

        [Fact]
        public void TheFrogRidesAPatrollingPlatform()
        {
            using Game1 game = Play.StartLevelOne();
            MovingWall platform = Play.Get<List<MovingWall>>(game, "mMovingWallSet")[0];
            // Placing the frog 3.4 above the first moving wall puts it just on top. After 30
            // frames it has followed the wall along x and sits 3.5 above it, so it closed the 0.1
            // gap and rode along.
            Hero frog = Play.MoveHero(game, platform.Center + new Vector2(0, 3.4f));
            Vector2 start = platform.Center;

            Play.Hold(game, 30);

            Assert.NotEqual(start, platform.Center);
            Assert.Equal(platform.CenterX, frog.CenterX, 1f);
            Assert.Equal(platform.CenterY + 3.5f, frog.CenterY, 0.5f);
        }

        [Fact]
        public void TheCameraFollowsTheFrogAndStaysInsideTheLevel()
        {
            using Game1 game = Play.StartLevelOne();
            Play.Hold(game, 60);
            // The camera's left edge is recorded after landing, so scrolling right can be shown to
            // raise it.
            float left = XNACS1Base.World.WorldMin.X;

            Play.Hold(game, 30, Keys.Right);
            Assert.True(XNACS1Base.World.WorldMin.X > left);
            Assert.True(Play.InView(Play.Get<Hero>(game, "mHero").Center));

            // Near the stage's right end at x 395, the camera stops with WorldMax.X at 400 and its
            // top at or below 169. Near the far left at (5, 4), it stops at the origin.
            Play.MoveHero(game, new Vector2(395, 160.5f - 8));
            Play.Hold(game, 30, Keys.Right);
            Assert.Equal(400f, XNACS1Base.World.WorldMax.X, 0.01f);
            Assert.True(XNACS1Base.World.WorldMax.Y <= 169f);

            Play.MoveHero(game, new Vector2(5, 4));
            Play.Hold(game, 30, Keys.Left);
            Assert.Equal(Vector2.Zero, XNACS1Base.World.WorldMin);
        }

        [Fact]
        public void AJumpsFromTheGroundOnlyXChargesItFromStaminaAndBStops()
        {
            using Game1 game = Play.StartLevelOne();
            Hero frog = Play.Get<Hero>(game, "mHero");
            Play.Hold(game, 60);

            // A on the ground plays Boink and lifts the frog above 120 within five frames.
            // Pressing A again in the air plays no Boink.
            string cues = Play.Cues(() => Play.Hold(game, 1, Keys.A));
            Assert.Contains("Boink", cues);
            Play.Hold(game, 5);
            Assert.True(frog.CenterY > 120);
            Assert.DoesNotContain("Boink", Play.Cues(() => Play.Press(game, Keys.A)));

            // After landing, 40 frames of X drain stamina below 15, and A together with X then
            // gives an upward speed above 3.5. A hundred idle frames refill stamina to at least
            // 20.
            Play.Hold(game, 60);
            Play.Hold(game, 40, Keys.X);
            Assert.True(frog.mStamina < 15);
            Play.Hold(game, 1, Keys.A, Keys.X);
            Assert.True(frog.VelocityY > 3.5f);
            Play.Hold(game, 100);
            Assert.True(frog.mStamina >= 20);

            // After five frames walking right, one frame of B sets the horizontal speed to 0.
            Play.Hold(game, 5, Keys.Right);
            Play.Hold(game, 1, Keys.B);
            Assert.Equal(0f, frog.VelocityX);
        }

        [Fact]
        public void EnemiesPatrolFaceTheFrogAndThrowSyringesThatHurtOrStopOnWalls()
        {
            using Game1 game = Play.StartLevelOne();
            Enemy scientist = Play.Get<List<Enemy>>(game, "mEnemy")[0];
            List<Projectile> syringes = Play.Get<List<Projectile>>(game, "mProjectile");

            // On the first frame the first scientist moves left while its facing reads Right.
            // Within 150 frames it throws at least one syringe and turns to move right.
            Play.Hold(game, 1);
            Assert.True(scientist.VelocityX < 0);
            Assert.Equal(Enemy.EnemyDirection.Right, scientist.CurrentEnemyDirection);
            bool thrown = false;
            bool turned = false;
            for (int i = 0; i < 150; i++)
            {
                Play.Hold(game, 1);
                thrown |= syringes.Count > 0;
                turned |= scientist.VelocityX > 0;
            }
            Assert.True(thrown);
            Assert.True(turned);

            // Moving the frog to x 10 turns the scientist's facing to Left on the next frame.
            Play.MoveHero(game, new Vector2(10, 116));
            Play.Hold(game, 1);
            Assert.Equal(Enemy.EnemyDirection.Left, scientist.CurrentEnemyDirection);

            Hero frog = Play.Get<Hero>(game, "mHero");
            float life = Play.Get<float>(game, "mHeroLife");
            // A syringe placed on the frog hits on the next frame: hurt1 plays, life drops by at
            // least 0.5, and the syringe leaves the draw set.
            Projectile hit = new Projectile(frog.Center, 1.5f, "SyringeLeft");
            syringes.Insert(0, hit);
            Assert.Contains("hurt1", Play.Cues(() => Play.Hold(game, 1)));
            Assert.True(Play.Get<float>(game, "mHeroLife") <= life - 0.5f);
            Assert.False(hit.IsInAutoDrawSet());

            // A syringe at (20, 116) lands: within 10 frames it stops traveling while resting
            // above y 114, and within 15 more it is gone from both the list and the screen.
            Projectile landing = new Projectile(new Vector2(20, 116), 1.5f, "SyringeLeft");
            syringes.Insert(0, landing);
            Play.Hold(game, 10);
            Assert.False(landing.ShouldTravel);
            Assert.True(landing.CenterY > 114);
            Play.Hold(game, 15);
            Assert.False(landing.IsInAutoDrawSet());
            Assert.DoesNotContain(landing, syringes);
        }

        [Fact]
        public void EnemiesAndSpikesCostALifeThenTheFrogBlinksUnhurt()
        {
            using Game1 game = Play.StartLevelOne();
            // After 100 frames the frog is placed on the first scientist. Touching it plays hurt3
            // and costs between 1 and 1.5 life.
            Play.Hold(game, 100);
            Enemy scientist = Play.Get<List<Enemy>>(game, "mEnemy")[0];
            Hero frog = Play.MoveHero(game, scientist.Center);
            float life = Play.Get<float>(game, "mHeroLife");

            Assert.Contains("hurt3", Play.Cues(() => Play.Hold(game, 1)));
            Assert.InRange(life - Play.Get<float>(game, "mHeroLife"), 1f, 1.5f);
            Assert.True(frog.Injured);
            bool blinked = false;
            // Keeping the scientist on the frog for 90 frames must make the frog blink but must
            // not play hurt3 again, so the injury gives at least 90 frames of grace.
            string cues = Play.Cues(() =>
            {
                for (int i = 0; i < 90; i++)
                {
                    scientist.Center = frog.Center;
                    Play.Hold(game, 1);
                    blinked |= !frog.Visible;
                }
            });
            Assert.True(blinked);
            Assert.DoesNotContain("hurt3", cues);

            // Once that has passed, the spot (29, 8.5) hurts the frog again within 15 frames,
            // playing hurt3 and setting Injured.
            Play.MoveHero(game, new Vector2(29, 8.5f));
            Assert.Contains("hurt3", Play.Cues(() => Play.Hold(game, 15)));
            Assert.True(frog.Injured);
        }

        [Fact]
        public void PowerUpsVanishAndAddToLife()
        {
            using Game1 game = Play.StartLevelOne();
            List<PowerUps> powerUps = Play.Get<List<PowerUps>>(game, "mPowerUps");
            // The energy item is chosen by both its texture and its exact position.
            PowerUps energy = powerUps.First(p => p.Texture == "Energy" && p.Center == new Vector2(60, 73.3125f));
            PowerUps heart = powerUps.First(p => p.Texture == "heart");

            Play.MoveHero(game, energy.Center);
            // Touching it removes it from the list and the screen in one frame, and life then
            // reads 4; the heart then raises life to 4.5.
            Play.Hold(game, 1);
            Assert.Equal(4f, Play.Get<float>(game, "mHeroLife"));
            Assert.DoesNotContain(energy, powerUps);
            Assert.False(energy.IsInAutoDrawSet());

            Play.MoveHero(game, heart.Center);
            Play.Hold(game, 1);
            Assert.Equal(4.5f, Play.Get<float>(game, "mHeroLife"));
            Assert.DoesNotContain(heart, powerUps);
        }

        [Fact]
        public void AtNoLifeTheFrogIsBornAgainAtTheLastContinuePoint()
        {
            using Game1 game = Play.StartLevelOne();
            // Standing near (150, 80) for 100 frames records the continue point (180, 101.25).
            Hero frog = Play.MoveHero(game, new Vector2(150, 80));
            Play.Hold(game, 100);
            Assert.Equal(new Vector2(180f, 101.25f), Play.Get<Vector2>(game, "mContinuePoint"));

            Enemy scientist = Play.Get<List<Enemy>>(game, "mEnemy")[0];
            Hero born = frog;
            string cues = "";
            // The loop runs until mHero becomes a new object, for at most 400 frames. Every 101
            // frames the scientist is placed on the frog, a gap longer than the 90 frames of grace
            // checked in the test above.
            for (int frame = 0; frame < 400 && born == frog; frame++)
            {
                if (frame % 101 == 0)
                {
                    scientist.Center = frog.Center;
                }
                cues += Play.Cues(() => Play.Hold(game, 1));
                born = Play.Get<Hero>(game, "mHero");
            }

            // Running out of life plays laugh-12, hides the old frog, and creates a new Hero at
            // the continue point with 3 life.
            Assert.Contains("laugh-12", cues);
            Assert.NotSame(frog, born);
            Assert.False(frog.IsInAutoDrawSet());
            Assert.Equal(3f, Play.Get<float>(game, "mHeroLife"));
            Assert.Equal(new Vector2(180f, 101.25f), born.Center);
        }

        [Fact]
        public void TheMusicFollowsTheFrogsHeight()
        {
            using Game1 game = Play.StartLevelOne();
            // Music follows the frog's height: one track plays at the start, a second at y 40 and
            // a third at y 90, each checked on the frame after the move.
            Assert.Contains("FrogBackgroundMusic2", Play.Cues(() => Play.Hold(game, 1)));

            Play.MoveHero(game, new Vector2(40, 40));
            Assert.Contains("34662__ERH__Nine_Lies_the_Heart_ed_4", Play.Cues(() => Play.Hold(game, 1)));

            Play.MoveHero(game, new Vector2(40, 90));
            Assert.Contains("33987__ERH__slow_atmosphere_4", Play.Cues(() => Play.Hold(game, 1)));
        }

        [Fact]
        public void PastTheBossLineLordSnotfolusWalksAndThrowsSprays()
        {
            using Game1 game = Play.StartLevelOne();
            // The boss is the last enemy in mEnemy, and the frog is placed at (310, 116).
            Enemy boss = Play.Get<List<Enemy>>(game, "mEnemy").Last();
            Hero frog = Play.MoveHero(game, new Vector2(310, 116));

            float life = Play.Get<float>(game, "mHeroLife");
            // A spray added to mBossProjectile hits like a syringe: hurt1 plays, life drops by 0.5
            // or more, and the spray is hidden.
            Projectile spray = new Projectile(frog.Center, 1.5f, "");
            Play.Get<List<Projectile>>(game, "mBossProjectile").Add(spray);
            Assert.Contains("hurt1", Play.Cues(() => Play.Hold(game, 1)));
            Assert.True(Play.Get<float>(game, "mHeroLife") <= life - 0.5f);
            Assert.False(spray.IsInAutoDrawSet());

            // Life is set to 100 so that 200 frames of sprays cannot end the frog. The set keeps
            // each spray once however many frames it stays in the list, and the test expects at
            // least 30 distinct sprays and a moving boss.
            Play.Set(game, "mHeroLife", 100f);
            HashSet<Projectile> thrown = new HashSet<Projectile>();
            for (int i = 0; i < 200; i++)
            {
                Play.Hold(game, 1);
                thrown.UnionWith(Play.Get<List<Projectile>>(game, "mBossProjectile"));
            }

            Assert.True(thrown.Count >= 30);
            Assert.NotEqual(Vector2.Zero, boss.Velocity);
        }

        [Fact]
        public void TheVaccineEndsTheLevelAndStartLeadsThroughTheCheetahIntroToTheCheetahLevel()
        {
            using Game1 game = Play.StartLevelOne();
            // The hero is placed at (395, 160.5). Thirty-one frames later the state is FrogFinish,
            // with a single background in view.
            Play.MoveHero(game, new Vector2(395, 160.5f));

            Play.Hold(game, 31);
            Assert.Equal("FrogFinish", Play.State(game));
            Assert.True(Play.InView(Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Single().Center));

            // Enter leads to the cheetah intro after 30 frames, with mLevel still 1. An Enter on
            // the intro raises mLevel to 2 and loads the cheetah.
            Play.Press(game, Keys.Enter);
            Play.Hold(game, 30);
            Assert.Equal("CheetahIntro", Play.State(game));
            Assert.Equal(1, Play.Get<int>(game, "mLevel"));
            XNACS1Rectangle intro = Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Single();
            Assert.Equal("CheetahIntro", intro.Texture);
            Assert.True(Play.InView(intro.Center));

            Play.Hold(game, 1, Keys.Enter);
            Assert.Equal("Level", Play.State(game));
            Assert.Equal(2, Play.Get<int>(game, "mLevel"));
            Assert.Equal(Hero.HeroChar.Cheetah, Play.Get<Hero>(game, "mHero").Character);
        }
    }
}
