/*
 * Gives a Wall a black colour and set friction and elasticity values, the only differences from
 * its base class.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace EscapePlan
{
    public class Platform:Wall
    {

        public Platform(Vector2 center, float width, float height)
            : base(center, width, height)
        {
            this.Color = Color.Black;
            Friction = 0.55f;
            Elasticity = 0.6f;
        }

        public void UpdatePlatform(float friction)
        {
        }

        }
    }
