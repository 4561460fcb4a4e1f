/*
 * Travelling circle with a texture that bounces off the left, right and bottom world edges.
 * UpdateDart takes it out of the auto-draw set 10 calls after it stops travelling.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace EscapePlan
{
    public class Projectile : CircleWithMass
    {
        private int delay = 10;

        public Projectile(Vector2 center, float radius, string tex)
            : base(center, radius)
        {
            Texture = tex;
            ShouldTravel = true;
        }

        public virtual void UpdateDart()

        {

            BoundCollideStatus status = XNACS1Base.World.CollideWorldBound(this);

            // There is no TOP case, so a projectile keeps its upward speed when it hits the top
            // edge.
            switch (status)
            {
                case BoundCollideStatus.LEFT:
                case BoundCollideStatus.RIGHT:
                    VelocityX = -VelocityX;
                    break;
                case BoundCollideStatus.BOTTOM:
                    VelocityY = -VelocityY;
                    break;

            }

            if (!ShouldTravel)
            {
                // After ShouldTravel becomes false, the countdown from 10 removes it from drawing
                // once it drops below 1.
                delay--;
                if (delay < 1)
                {
                    RemoveFromAutoDrawSet();
                }
            }
        }

    }
}
