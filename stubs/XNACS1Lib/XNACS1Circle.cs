// Stand-in for XNACS1Lib: a circle in the world.
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    /// <summary>
    /// A circle in the world.
    /// </summary>
    public class XNACS1Circle : XNACS1Primitive
    {
        /// <summary>
        /// The circle's radius.
        /// </summary>
        public float Radius { get; private set; }

        /// <summary>
        /// A circle of the given radius at center.
        /// </summary>
        public XNACS1Circle(Vector2 center, float radius)
        {
            Center = center;
            Radius = radius;
        }

        /// <summary>
        /// A circle of the given radius at center, drawn with a texture.
        /// </summary>
        public XNACS1Circle(Vector2 center, float radius, string texture)
            : this(center, radius)
        {
            Texture = texture;
        }

        internal override Vector2 HalfExtent
        {
            get { return new Vector2(Radius, Radius); }
        }
    }
}
