/*
 * Exercises the eagle stage, reached through Play.StartLevelThree. The tests read Game1's private
 * fields with Play.Get, advance frames with Play.Hold and teleport the hero with Play.MoveHero.
 * Several tests insert Needle objects straight into the game's own needle lists so a hit happens
 * on the next frame, then read Stamina, the shield or the camera to see the result. Play.Cues
 * collects the sound cue names raised while its delegate runs, and the tests use those names to
 * tell one kind of hit from another.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace EscapePlan.Tests
{
    public class EagleLevelTests
    {
        [Fact]
        public void LevelThreeLoadsWithTheEagleInView()
        {
            using Game1 game = Play.StartLevelThree();

            // This stage's background texture is written Castle, while the cheetah stage's is
            // lowercase castle; the comparison here is exact.
            Assert.Contains(Play.Get<List<XNACS1Rectangle>>(game, "mBackground"), b => b.Texture == "Castle");
            List<Wall> walls = Play.Get<List<Wall>>(game, "WallSet");
            Assert.Contains(walls, w => w.Texture == "brick");
            Assert.Contains(walls, w => w.Texture == "stone");
            Assert.Equal(12, Play.Get<List<Wall>>(game, "mRotatingWalls").Count);
            List<MovingWall> moving = Play.Get<List<MovingWall>>(game, "mEagleWalls");
            Assert.Equal(29, moving.Count(w => w.Texture == "stone"));
            Assert.Equal(6, moving.Count(w => w.Texture.StartsWith("Enemy_Plat")));
            Assert.Equal(new Vector2(470, 95), Play.Get<Shield>(game, "mShield").Center);
            Assert.Equal(new Vector2(300, 247), Play.Get<XNACS1Rectangle>(game, "Lever").Center);
            // The gate is itself one of the walls in WallSet.
            Assert.Contains(Play.Get<Wall>(game, "Gate"), walls);
            Assert.Equal(new Vector2(496.5f, 52.5f), Play.Get<XNACS1Rectangle>(game, "Key").Center);
            // The stamina bar is in the draw set from the start of the stage.
            Assert.True(Play.Get<XNACS1Rectangle>(game, "mEagleStaminaBar").IsInAutoDrawSet());
            Hero eagle = Play.Get<Hero>(game, "mHero");
            Assert.Equal(Hero.HeroChar.Eagle, eagle.Character);
            Assert.Equal(new Vector2(33, 28), eagle.Center);
            Assert.True(Play.InView(eagle.Center));
        }

        [Fact]
        public void TheTurningWallsTurnAndTheSecondWheelRollsBackAndForth()
        {
            using Game1 game = Play.StartLevelThree();
            Wall rew1 = Play.Get<Wall>(game, "rew1");
            Wall rew5 = Play.Get<Wall>(game, "rew5");
            Wall bar = Play.Get<Wall>(game, "middle_r1");
            Vector2 hub = rew1.Center;

            // Ten frames turn rew1 by 5 degrees (0.5 per frame) about a fixed hub, turn middle_r1
            // by -20 (-2 per frame), and roll rew5 to x 42.5.
            Play.Hold(game, 10);
            Assert.Equal(5f, rew1.RotateAngle, 0.01f);
            Assert.Equal(hub, rew1.Center);
            Assert.Equal(-20f, bar.RotateAngle, 0.01f);
            Assert.Equal(42.5f, rew5.CenterX, 0.01f);
            float farthest = rew5.CenterX;
            // Over 200 more frames rew5 reaches its farthest x between 140 and 142 and ends short
            // of it, so it reversed within that window.
            for (int i = 0; i < 200; i++)
            {
                Play.Hold(game, 1);
                farthest = System.Math.Max(farthest, rew5.CenterX);
            }
            Assert.InRange(farthest, 140, 142);
            Assert.True(rew5.CenterX < farthest);
        }

        [Fact]
        public void TheArrowsFlyTheEagleItsWingsBeatAndWallsStopIt()
        {
            using Game1 game = Play.StartLevelThree();
            Hero eagle = Play.Get<Hero>(game, "mHero");

            // Five frames left move the eagle from x 33 to 28, one unit per frame.
            Play.Hold(game, 5, Keys.Left);
            Assert.Equal(28f, eagle.CenterX, 0.01f);
            HashSet<string> beats = new HashSet<string>();
            // With no key held the wing textures keep cycling. Across 40 frames facing left,
            // exactly these seven L_ textures appear.
            for (int i = 0; i < 40; i++)
            {
                Play.Hold(game, 1);
                beats.Add(eagle.Texture);
            }
            Assert.Equal(new HashSet<string> { "L_Up1", "L_Up2", "L_Up3", "L_Up4", "L_Down1", "L_Down2", "L_Down3" }, beats);
            // One frame of Right turns the eagle, and after 40 idle frames the texture carries the
            // R_ prefix.
            Play.Hold(game, 1, Keys.Right);
            Play.Hold(game, 40);
            Assert.StartsWith("R_", eagle.Texture);

            // Sixty frames of Up leave the eagle at about 56.5, written as 60 minus 3.5. Its x is
            // 29, from the single Right frame earlier.
            Play.Hold(game, 60, Keys.Up);
            Assert.Equal(60f - 3.5f, eagle.CenterY, 1f);
            Assert.Equal(29f, eagle.CenterX, 0.01f);

            // Near the top right corner the camera stops at the stage's edge: WorldMax.X is
            // exactly 500 and WorldMax.Y lies between 249 and 250.
            Play.MoveHero(game, new Vector2(480, 240));
            Play.Hold(game, 20, Keys.Right, Keys.Up);
            Assert.Equal(500f, XNACS1Base.World.WorldMax.X);
            Assert.InRange(XNACS1Base.World.WorldMax.Y, 249, 250);
        }

        [Fact]
        public void NeedlesFlyOnTheirTimersVanishOnWallsAndHurtTheEagle()
        {
            using Game1 game = Play.StartLevelThree();
            List<Needle> straight = Play.Get<List<Needle>>(game, "mStraightNeedles");
            List<Needle> falling = Play.Get<List<Needle>>(game, "mGravityNeedles");
            Hero eagle = Play.Get<Hero>(game, "mHero");

            // By frame 25 both kinds of needle have been fired at least once.
            Play.Hold(game, 25);
            Assert.NotEmpty(straight);
            Assert.NotEmpty(falling);

            // A needle started at (100, 62.5) is gone from the list and from drawing after one
            // frame, which is the wall case.
            Needle onWall = new Needle(new Vector2(100, 62.5f), Needle.Direction.Left, true);
            straight.Insert(0, onWall);
            Play.Hold(game, 1);
            Assert.DoesNotContain(onWall, straight);
            Assert.False(onWall.IsInAutoDrawSet());

            // A needle on the eagle's center hits on the next frame: the squawk cue plays, Stamina
            // reads 99 and the bar's width reads 14. Removing the needle afterwards keeps it from
            // hitting again.
            Needle hit = new Needle(eagle.Center, Needle.Direction.Left, true);
            straight.Insert(0, hit);
            Assert.Contains("squawk", Play.Cues(() => Play.Hold(game, 1)));
            straight.Remove(hit);
            Assert.Equal(99, Play.Get<int>(game, "Stamina"));
            Assert.Equal(14f, Play.Get<XNACS1Rectangle>(game, "mEagleStaminaBar").Width);
            bool blinked = false;
            // Within 70 frames the eagle drops out of the draw set at least once. By the end
            // hero_injured is clear and the eagle is drawn again, so the injury lasts under 70
            // frames.
            for (int i = 0; i < 70; i++)
            {
                Play.Hold(game, 1);
                blinked |= !eagle.IsInAutoDrawSet();
            }
            Assert.True(blinked);
            Assert.False(Play.Get<bool>(game, "hero_injured"));
            Assert.True(eagle.IsInAutoDrawSet());

            // A spot 10 right of and 2 above rew1's hub touches the turning wall and costs one
            // more stamina, leaving 98.
            Play.MoveHero(game, Play.Get<Wall>(game, "rew1").Center + new Vector2(10, 2));
            Assert.Contains("squawk", Play.Cues(() => Play.Hold(game, 1)));
            Assert.Equal(98, Play.Get<int>(game, "Stamina"));
            // Moving clear and waiting 71 frames, one more than the blink window above, lets the
            // injury end so the next hit counts.
            Play.MoveHero(game, new Vector2(410, 105));
            Play.Hold(game, 71);

            // Touching the enemy1 platform plays the second squawk cue and costs one more stamina,
            // leaving 97.
            Play.MoveHero(game, Play.Get<MovingWall>(game, "enemy1").Center + new Vector2(6, 0));
            Assert.Contains("squawk_2", Play.Cues(() => Play.Hold(game, 1)));
            Assert.Equal(97, Play.Get<int>(game, "Stamina"));
        }

        [Fact]
        public void TheEaglePushesTheShieldWhichStopsAtWallsAndTurnsNeedles()
        {
            using Game1 game = Play.StartLevelThree();
            Shield shield = Play.Get<Shield>(game, "mShield");
            // The eagle starts 5.5 right of the shield at (470, 95). Holding Left pushes the
            // shield until a wall stops it at 445.5, with the eagle still on its right.
            Hero eagle = Play.MoveHero(game, new Vector2(475.5f, 95));

            Play.Hold(game, 60, Keys.Left);

            Assert.Equal(445.5f, shield.CenterX, 1f);
            Assert.True(eagle.CenterX > shield.CenterX);

            // A right-flying needle set 3 units left of the shield's center has its velocity
            // turned to (-1, -1), back and down, in one frame.
            Needle needle = new Needle(shield.Center - new Vector2(3, 0), Needle.Direction.Right, true);
            Play.Get<List<Needle>>(game, "mStraightNeedles").Insert(0, needle);
            Play.Hold(game, 1);
            Assert.Equal(new Vector2(-1, -1), needle.Velocity);
        }

        [Fact]
        public void AtNoStaminaTheEagleStartsItsFloorAgainWithTheShieldBack()
        {
            using Game1 game = Play.StartLevelThree();
            Shield shield = Play.Get<Shield>(game, "mShield");
            List<Needle> straight = Play.Get<List<Needle>>(game, "mStraightNeedles");
            // The shield is moved off its start so its reset can be seen, and Stamina is set to 1
            // so a single needle hit empties it.
            Hero eagle = Play.MoveHero(game, new Vector2(410, 105));
            shield.Center = new Vector2(400, 110);
            Play.Set(game, "Stamina", 1);

            straight.Insert(0, new Needle(eagle.Center, Needle.Direction.Left, true));
            // Within two frames the eagle is back at (480, 98), stamina is refilled to 100, and
            // the shield is back at (470, 95), the same spot a new Shield starts at.
            Play.Hold(game, 2);

            Assert.Equal(new Vector2(480, 98), eagle.Center);
            Assert.Equal(100, Play.Get<int>(game, "Stamina"));
            Assert.Equal(new Vector2(470, 95), shield.Center);
        }

        [Fact]
        public void TheLeverOpensTheGateAndTheKeySpinsThenTheBossLevelLoads()
        {
            using Game1 game = Play.StartLevelThree();
            XNACS1Rectangle lever = Play.Get<XNACS1Rectangle>(game, "Lever");
            Wall gate = Play.Get<Wall>(game, "Gate");
            // Touching the lever swaps its texture to Lever_Left and takes the gate out of the
            // draw set in one frame.
            Play.MoveHero(game, lever.Center);

            Play.Hold(game, 1);
            Assert.Equal("Lever_Left", lever.Texture);
            Assert.False(gate.IsInAutoDrawSet());

            XNACS1Rectangle key = Play.Get<XNACS1Rectangle>(game, "Key");
            // On the key, the key spins for a while: after 50 frames it has turned past -100
            // degrees while mLevel is still 3. Within 52 more frames mLevel becomes 4, with the
            // hero at (750, 745).
            Play.MoveHero(game, key.Center);
            Play.Hold(game, 50);
            Assert.True(key.RotateAngle < -100);
            Assert.Equal(3, Play.Get<int>(game, "mLevel"));
            Play.Hold(game, 52);

            Assert.Equal(4, Play.Get<int>(game, "mLevel"));
            Assert.Equal(new Vector2(750, 745), Play.Get<Hero>(game, "mHero").Center);
        }
    }
}
