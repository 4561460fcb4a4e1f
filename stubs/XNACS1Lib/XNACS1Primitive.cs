// Stand-in for XNACS1Lib: the base of every shape in the world, and the auto-draw set that
// draws and moves them. The project ships no art: every primitive is drawn as a blank placeholder.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    /// <summary>
    /// A shape in the world: where it is, how it moves, and whether it is drawn.
    /// </summary>
    public abstract class XNACS1Primitive
    {
        internal static readonly List<XNACS1Primitive> sAutoDrawSet = new List<XNACS1Primitive>();

        // Shapes closer than this touch, and touching counts as overlapping: a shape pushed out of another still collides with it
        private const float kTouch = 0.001f;

        private bool mInAutoDrawSet;

        /// <summary>
        /// Joins the auto-draw set, with a random colour.
        /// </summary>
        protected XNACS1Primitive()
        {
            Color = new Color(XNACS1Base.sRandom.Next(256), XNACS1Base.sRandom.Next(256), XNACS1Base.sRandom.Next(256));
            Texture = "";
            Visible = true;
            AddToAutoDrawSet();
        }

        /// <summary>
        /// Position in world units.
        /// </summary>
        public Vector2 Center { get; set; }

        /// <summary>
        /// X of Center.
        /// </summary>
        public float CenterX
        {
            get { return Center.X; }
            set { Center = new Vector2(value, Center.Y); }
        }

        /// <summary>
        /// Y of Center.
        /// </summary>
        public float CenterY
        {
            get { return Center.Y; }
            set { Center = new Vector2(Center.X, value); }
        }

        /// <summary>
        /// World units a frame, added to Center while ShouldTravel.
        /// </summary>
        public Vector2 Velocity { get; set; }

        /// <summary>
        /// X of Velocity.
        /// </summary>
        public float VelocityX
        {
            get { return Velocity.X; }
            set { Velocity = new Vector2(value, Velocity.Y); }
        }

        /// <summary>
        /// Y of Velocity.
        /// </summary>
        public float VelocityY
        {
            get { return Velocity.Y; }
            set { Velocity = new Vector2(Velocity.X, value); }
        }

        /// <summary>
        /// Whether each frame moves it by its Velocity.
        /// </summary>
        public bool ShouldTravel { get; set; }

        /// <summary>
        /// Colour drawn when there is no texture.
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// Name of its texture; "" is none.
        /// </summary>
        public string Texture { get; set; }

        /// <summary>
        /// Whether it is drawn.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Degrees, counter-clockwise.
        /// </summary>
        public float RotateAngle { get; set; }

        /// <summary>
        /// Whether the texture is read as a sprite sheet.
        /// </summary>
        public bool UseSpriteSheet { get; set; }

        /// <summary>
        /// Whether the sprite sheet's frames are animated.
        /// </summary>
        public bool UseSpriteSheetAnimation { get; set; }

        /// <summary>
        /// The unit vector at RotateAngle.
        /// </summary>
        public Vector2 FrontDirection
        {
            get
            {
                float radians = MathHelper.ToRadians(RotateAngle);
                return new Vector2((float)Math.Cos(radians), (float)Math.Sin(radians));
            }
        }

        /// <summary>
        /// Lower-left corner of its bounds.
        /// </summary>
        public Vector2 MinBound
        {
            get { return Center - HalfExtent; }
        }

        internal abstract Vector2 HalfExtent { get; }

        /// <summary>
        /// Draws and moves it from now on.
        /// </summary>
        public void AddToAutoDrawSet()
        {
            if (!mInAutoDrawSet)
            {
                sAutoDrawSet.Add(this);
                mInAutoDrawSet = true;
            }
        }

        /// <summary>
        /// Neither draws nor moves it from now on.
        /// </summary>
        public void RemoveFromAutoDrawSet()
        {
            sAutoDrawSet.Remove(this);
            mInAutoDrawSet = false;
        }

        /// <summary>
        /// Whether it is drawn and moved.
        /// </summary>
        public bool IsInAutoDrawSet()
        {
            return mInAutoDrawSet;
        }

        /// <summary>
        /// Draws it after all the others: on top.
        /// </summary>
        public void TopOfAutoDrawSet()
        {
            RemoveFromAutoDrawSet();
            AddToAutoDrawSet();
        }

        /// <summary>
        /// Whether the two shapes overlap or touch; never with one out of the auto-draw set.
        /// </summary>
        public bool Collided(XNACS1Primitive other)
        {
            if (!other.mInAutoDrawSet)
            {
                return false;
            }
            XNACS1Circle circle = this as XNACS1Circle ?? other as XNACS1Circle;
            XNACS1Primitive rest = circle == this ? other : this;
            if (circle == null)
            {
                return RectanglesOverlap((XNACS1Rectangle)this, (XNACS1Rectangle)other);
            }
            if (rest is XNACS1Circle otherCircle)
            {
                return (circle.Center - otherCircle.Center).Length() < circle.Radius + otherCircle.Radius + kTouch;
            }
            // The circle's centre in the rectangle's own axes, against the nearest point of the rectangle
            XNACS1Rectangle rectangle = (XNACS1Rectangle)rest;
            Vector2 front = rectangle.FrontDirection;
            Vector2 across = new Vector2(-front.Y, front.X);
            Vector2 offset = circle.Center - rectangle.Center;
            Vector2 local = new Vector2(Vector2.Dot(offset, front), Vector2.Dot(offset, across));
            Vector2 nearest = Vector2.Clamp(local, new Vector2(-rectangle.Width, -rectangle.Height) / 2f,
                                            new Vector2(rectangle.Width, rectangle.Height) / 2f);
            return (local - nearest).Length() < circle.Radius + kTouch;
        }

        /// <summary>
        /// Whether its centre is higher than the highest point of other's shape.
        /// </summary>
        public bool Above(XNACS1Primitive other)
        {
            return CenterY > other.CenterY + other.HalfExtent.Y;
        }

        /// <summary>
        /// Draws it with the texture as a sheet of columns by rows frames.
        /// </summary>
        public void SetTextureSpriteSheet(string texture, int columns, int rows, int padding)
        {
            Texture = texture;
        }

        /// <summary>
        /// Chooses the sprite sheet frames to animate through; a placeholder has only one frame.
        /// </summary>
        public void SetTextureSpriteAnimationFrames(int beginColumn, int beginRow, int endColumn, int endRow,
                                                    int ticksPerFrame, SpriteSheetAnimationMode mode)
        {
        }

        // Separating axes: the two rectangles overlap unless their shadows on one of their own axes are apart
        private static bool RectanglesOverlap(XNACS1Rectangle a, XNACS1Rectangle b)
        {
            Vector2 offset = b.Center - a.Center;
            Vector2 aFront = a.FrontDirection;
            Vector2 bFront = b.FrontDirection;
            foreach (Vector2 axis in new[] { aFront, new Vector2(-aFront.Y, aFront.X), bFront, new Vector2(-bFront.Y, bFront.X) })
            {
                if (Math.Abs(Vector2.Dot(offset, axis)) >= Shadow(a, axis) + Shadow(b, axis) + kTouch)
                {
                    return false;
                }
            }
            return true;
        }

        private static float Shadow(XNACS1Rectangle r, Vector2 axis)
        {
            Vector2 front = r.FrontDirection;
            return Math.Abs(r.Width / 2f * Vector2.Dot(front, axis)) + Math.Abs(r.Height / 2f * (front.X * axis.Y - front.Y * axis.X));
        }
    }
}
