/*
 * Syringe projectile whose direction sets its rotation and starting velocity: a straight shot
 * moves sideways at speed 1, an arcing shot starts at 2.5 sideways and 1.7 upward, and a Down
 * needle starts at rest. UpdateNeedle adds gravity of 0.098 per call, so every needle curves
 * downward.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
namespace EscapePlan
{

    class Needle : XNACS1Rectangle

    {
        public enum Direction
        {
            Left,
            Right,
            Down
        }

        private Direction dir;
        int dartLife = 0;

        public Needle(Vector2 center, Direction d, bool straight)
            : base(center, 5f, 2.5f, "SyringeLeft")
        {
            if (d == Direction.Left)
            {
                dir = Direction.Left;
                Velocity = new Vector2(-1, 0);
                
                if (!straight)
                {
                    Velocity = new Vector2(-2.5f, 1.7f);
              
                }
            }

            if (d == Direction.Down)
            {
                // The texture points left, so a rotation of 90 points it down and 180 points it
                // right.
                RotateAngle = 90;
                dir = Direction.Down;
                Velocity = new Vector2(0, 0);
            }

            if (d == Direction.Right)
            {
                RotateAngle = 180;
                dir = Direction.Right;
                Velocity = new Vector2(1, 0);
                if (!straight)
                {
                    Velocity = new Vector2(2.5f, 1.7f);

                }

            }
            ShouldTravel = true;
        }

        public void UpdateNeedle()
        {
            VelocityY -= 0.098f;
        }


    }
}
