/*
 * Player-controlled circle that moves by an offset each frame, flickers while injured, and notes
 * when it rests on top of a wall. Both UpdateHero overloads end with the base Update, which keeps
 * the hero inside the world bounds. setState turns a direction code into a facing direction and a
 * sprite-sheet animation.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace EscapePlan
{
    public class Hero : CircleWithMass
    {
        public enum HeroStates { Stopped, Moving };
        public enum Hero_Dir { Left, Right };
        public enum HeroChar { Start, Frog = 1, Cheetah = 2, Eagle = 3 };


        /// <summary>
        /// Calls left in the injury flicker; it counts down from 100.
        /// </summary>
        private int mInvicible = 100;
        public bool Injured { get; set; }
        public HeroChar Character { get; set; }
        public Hero_Dir Direction { get; set; }

        public float mStamina { get; set; }
        public bool OnGround { get; set; }
        public float mAccumulatedVelocityY { get; set; }

        /// <summary>
        /// Creates a hero
        /// </summary>
        public Hero(Vector2 center, float radius)
            : base(center, radius)
        {

        }



        /// <summary>
        /// Update the heros state (position, velocity, etc)
        /// </summary>
        public void UpdateHero(Vector2 delta)
        {
            // The offset is added directly to the position, leaving Velocity unchanged.
            Center += delta;

            base.Update();

        }

        /// <summary>
        /// Update the heros state (position, velocity, etc)
        /// </summary>
        public void UpdateHero(float delta)
        {
            Center = new Vector2(CenterX + delta, CenterY);

            if (Injured)
            {
                mInvicible--;
                // Visibility toggles at counts 90, 80, down to 0: ten toggles, so the hero ends
                // the flicker visible again if it started visible.
                if (mInvicible % 10 == 0)
                {
                    Visible = !Visible;
                }
                if (mInvicible < 1)
                {
                    Injured = false;
                    mInvicible = 100;
                }
            }


            base.Update();

        }


        public override void CollisionWithWall(Wall wall)
        {
            // Standing on a wall matches its vertical velocity, so the hero rides a moving
            // platform before the base collision response runs.
            if (Above(wall))
            {
                OnGround = true;
                VelocityY = wall.VelocityY;
            }

            base.CollisionWithWall(wall);
        }

        public override void CollisionWithBall(CircleWithMass b)
        {
            base.CollisionWithBall(b);
        }

        public void Die()
        {
            ShouldTravel = false;
        }


        public void setState(int s)
        {
            // Only 0 (left) and 1 (right) are handled; any other value changes nothing.
            if (s == 0)
            {
                Direction = Hero_Dir.Left;
                SetTextureSpriteAnimationFrames(0, 3, 2, 3, 20, SpriteSheetAnimationMode.CycleRightAndStop);
            }
            if (s == 1)
            {

                Direction = Hero_Dir.Right;

                SetTextureSpriteAnimationFrames(0, 1, 2, 1, 20, SpriteSheetAnimationMode.CycleRightAndStop);

            }
        }





    }
}
