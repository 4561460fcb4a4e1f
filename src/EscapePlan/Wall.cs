/*
 * Rectangle that circles bounce off, carrying an Elasticity and a Friction that CircleWithMass
 * uses to scale the normal and tangential parts of a bounce. Constructors either take these values
 * or draw them at random from 0 to 1, and build the wall from a centre and size or from two
 * endpoints and a width. Survives marks whether the final boss may land on the wall, and
 * UpdateWall is an empty hook that MovingWall overrides.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace EscapePlan
{
    public class Wall : XNACS1Rectangle
    {
        public float Elasticity { get; set; }
        /// <summary>
        /// The collision code keeps (1 - Friction) of the sliding speed, so 0 keeps it all and 1
        /// removes it.
        /// </summary>
        public float Friction { get; set; }
        public bool Survives = true;

        public Wall(Vector2 center, float width, float height, float elasticity, float friction, string texture)
            : base(center, width, height, texture)
        {
            Elasticity = elasticity;
            Friction = friction;
        }

        public Wall(Vector2 center, float width, float height, string texture)
            : base(center, width, height, texture)
        {
            Elasticity = XNACS1Base.RandomFloat(0.0f, 1.0f);
            Friction = XNACS1Base.RandomFloat(0.0f, 1.0f);
        }

        public Wall(Vector2 center, float width, float height)
            : base(center, width, height)
        {
            Elasticity = XNACS1Base.RandomFloat(0.0f, 1.0f);
            Friction = 0.001f;
        }

        public Wall(Vector2 endpointA, Vector2 endPointB, float width, string texture)
        {
            Elasticity = XNACS1Base.RandomFloat(0.0f, 1.0f);
            Friction = XNACS1Base.RandomFloat(0.0f, 1.0f);
            SetEndPoints(endpointA, endPointB, width);
            Color = Color.White;
            Texture = texture;
        }

        public Wall(Vector2 endpointA, Vector2 endPointB, float width)
        {
            Elasticity = XNACS1Base.RandomFloat(0.0f, 1.0f);
            // A friction of .998 leaves only 0.2% of the sliding speed after a bounce.
            Friction = .998f;
            SetEndPoints(endpointA, endPointB, width);
            Color = Color.Black;
        }

        public Wall(Vector2 center, float width, float height,
            float elasticity, float friction) : base(center, width, height)
        {
            Elasticity = elasticity;
            Friction = friction;
        }

        public Wall(Vector2 endpointA, Vector2 endPointB,
                    float width, float elasticity, float friction)
        {
            Elasticity = elasticity;
            Friction = friction;
            SetEndPoints(endpointA, endPointB, width);
        }

        /// <summary>
        /// Doing nothing here lets callers update any wall, moving or not, through the same call.
        /// </summary>
        public virtual void UpdateWall()
        {
        }
    }
}
