/*
 * Gives XNACS1 circles a mass and the collision response used by balls, enemies, projectiles and
 * the hero. Mass comes from the red channel of the circle's colour. CollisionWithWall pushes the
 * circle out of a rectangular Wall and reflects its velocity using the wall's Elasticity and
 * Friction. CollisionWithBall separates two overlapping circles and exchanges the normal parts of
 * their velocities through V1R and V2R. Update clamps the circle inside the world bounds and
 * bounces it off the edge it hit.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace EscapePlan
{
    public class CircleWithMass : XNACS1Circle
    {
        public float Mass { get; set; }

        public CircleWithMass(Vector2 center, float radius)
            : base(center, radius)
        {
            // Color.R is a byte, so Mass falls between 0 and 255/25 = 10.2.
            Mass = Color.R / 25.0f;
        }

        /// <summary>
        /// Update Position and Velocity if ball is colliding with wall
        /// </summary>
        public virtual void CollisionWithWall(Wall block)
        {
            if (Collided(block))
            {
                Vector2 frontdir = block.FrontDirection;

                // distPt is the signed offset of the ball along the wall's long axis, measured
                // from the wall's centre; the corner test below compares it with Width/2.
                Vector2 distVec = Center - block.Center;
                float distPt = Vector2.Dot(distVec, frontdir);

                // closestPt lies on the wall's centre line, so surfv becomes the unit normal
                // pointing from that line toward the ball.
                Vector2 closestPt = block.Center + distPt * frontdir;
                Vector2 surfv = Center - closestPt;
                float dist = surfv.Length();
                surfv /= dist;

                float FDotV = Vector2.Dot(Velocity, frontdir);
                float SDotV = Vector2.Dot(Velocity, surfv);

                // This is the overlap across the wall's thickness, e.g. Height 4, Radius 2, dist 3
                // gives 2 + 2 - 3 = 1 unit of overlap.
                float pen_depth = block.Height / 2 + Radius - dist;

                // Corner case
                if (System.Math.Abs(distPt) > block.Width / 2.0)
                {
                    // The ball is past the wall's end, so overlap along the long axis is also
                    // measured; whichever overlap is smaller decides the push direction.
                    float pen_right = (block.Width / 2 + Radius - System.Math.Abs(distPt));
                    if (pen_depth < pen_right)
                    {
                        if (pen_depth > 0)
                        {                            // project displacement only
                            Center += (pen_depth * surfv);
                            // The normal component is reversed and scaled by Elasticity, and the
                            // tangential component keeps (1 - Friction) of its size.
                            Velocity = -block.Elasticity * SDotV * surfv + (1.0f - block.Friction) * FDotV * frontdir;
                        }
                    }
                    else if (pen_right > 0)
                    {                                   // project normal velocity only
                        // At the end face the tangential component is reversed as well, so the
                        // ball bounces back off the end of the wall.
                        Velocity = -block.Elasticity * SDotV * surfv -
                                        (1.0f - block.Friction) * FDotV * frontdir;
                        Vector2 displace = (pen_right * frontdir);
                        // The sign of distPt tells which end was hit, so the push moves the ball
                        // away from that end.
                        if (distPt > 0)
                        {
                            Center += displace;
                        }
                        else
                        {
                            Center -= displace;
                        }
                    }

                }
                else if (pen_depth > 0)
                { // Regular case
                    // In the regular case the ball is pushed out along the normal by the whole
                    // overlap, then its velocity is reflected as in the corner case.
                    Center += (pen_depth * surfv);
                    Velocity = -block.Elasticity * SDotV * surfv +
                                        (1.0f - block.Friction) * FDotV * frontdir;
                }


            }
        }

        /// <summary>
        /// Update Position and Velocity if ball is colliding with ball
        /// </summary>
        public virtual void CollisionWithBall(CircleWithMass ball)
        {
            if (Collided(ball))
            {
                Vector2 dir = ball.Center - Center;
                float dist = dir.Length();
                // pen is the overlap of the two circles; each circle moves half of it apart along
                // dir.
                float pen = ball.Radius + Radius - dist;
                dir /= dist;

                if (pen > 0)
                {
                    pen *= 0.5f;
                    ball.Center += pen * dir;
                    Center -= pen * dir;
                }

                // tDir is perpendicular to dir; tangential speeds stay the same and only the
                // normal speeds are exchanged.
                Vector2 tDir = new Vector2(dir.Y, -dir.X);
                float thisVT = Vector2.Dot(Velocity, tDir);
                float thatVT = Vector2.Dot(ball.Velocity, tDir);

                float thisVN = Vector2.Dot(Velocity, dir);
                float thatVN = Vector2.Dot(ball.Velocity, dir);

                // Both results are computed from the velocities before either ball's Velocity is
                // changed.
                float thisNFinal = V1R(Mass, thisVN, ball.Mass, thatVN);
                float thatNFinal = V2R(Mass, thisVN, ball.Mass, thatVN);

                Velocity = thisNFinal * dir + thisVT * tDir;
                ball.Velocity = thatNFinal * dir + thatVT * tDir;
            }
        }

        /// <summary>
        /// Gives the final speed of body 1 in a one-dimensional elastic collision; with equal
        /// masses it reduces to V2, so the two bodies swap speeds.
        /// </summary>
        public static float V1R(float M1, float V1, float M2, float V2)
        {
            float Vf1 = (2.0f * M2 * V2 + V1 * (M1 - M2)) / (M1 + M2);
            return Vf1;
        }

        /// <summary>
        /// Swapping the arguments gives body 2's final speed from the same formula.
        /// </summary>
        public static float V2R(float M1, float V1, float M2, float V2)
        {
            return V1R(M2, V2, M1, V1);
        }

        public virtual void Update()
        {

            BoundCollideStatus status = XNACS1Base.World.ClampAtWorldBound(this);

            // A circle that is clamped but not travelling keeps its velocity; only travelling
            // circles bounce off the world bounds.
            if (ShouldTravel)
            {
                switch (status)
                {

                    case BoundCollideStatus.LEFT:
                    case BoundCollideStatus.RIGHT:
                        VelocityX = -VelocityX;
                        break;
                    case BoundCollideStatus.TOP:
                    case BoundCollideStatus.BOTTOM:
                        VelocityY = -VelocityY;
                        break;
                }
            }
        }

    }
}
