// Stand-in for XNACS1Lib: a rectangle in the world, turned by RotateAngle.
using System;
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    /// <summary>
    /// A rectangle in the world.
    /// </summary>
    public class XNACS1Rectangle : XNACS1Primitive
    {
        /// <summary>
        /// Size along FrontDirection.
        /// </summary>
        public float Width { get; set; }

        /// <summary>
        /// Size across FrontDirection.
        /// </summary>
        public float Height { get; set; }

        /// <summary>
        /// An empty rectangle at the origin.
        /// </summary>
        public XNACS1Rectangle()
        {
        }

        /// <summary>
        /// A rectangle of the given size at center.
        /// </summary>
        public XNACS1Rectangle(Vector2 center, float width, float height)
        {
            Center = center;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// A rectangle of the given size at center, drawn with a texture.
        /// </summary>
        public XNACS1Rectangle(Vector2 center, float width, float height, string texture)
            : this(center, width, height)
        {
            Texture = texture;
        }

        /// <summary>
        /// Lays the rectangle from a to b: its Width is their distance, its RotateAngle their direction.
        /// </summary>
        public void SetEndPoints(Vector2 a, Vector2 b, float height)
        {
            Vector2 along = b - a;
            Center = (a + b) / 2f;
            Width = along.Length();
            Height = height;
            RotateAngle = MathHelper.ToDegrees((float)Math.Atan2(along.Y, along.X));
        }

        internal override Vector2 HalfExtent
        {
            get
            {
                Vector2 front = FrontDirection;
                return new Vector2(Math.Abs(Width / 2f * front.X) + Math.Abs(Height / 2f * front.Y),
                                   Math.Abs(Width / 2f * front.Y) + Math.Abs(Height / 2f * front.X));
            }
        }
    }
}
