// Stand-in for XNACS1Lib: the game's base on MonoGame. It holds the world window, runs the
// frame (input, UpdateWorld, travel) and draws the auto-draw set as blank placeholders. The
// project ships no sound: a cue is printed by name.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XNACS1Lib
{
    /// <summary>
    /// A game on XNACS1Lib: it sets up its world once and updates it once a frame.
    /// </summary>
    public abstract class XNACS1Base : Game
    {
        internal static readonly Random sRandom = new Random();

        private const int kWindowWidth = 1280;
        private const int kWindowHeight = 720;
        private const int kDiscSize = 64;

        private SpriteBatch mSpriteBatch;
        private Texture2D mPixel;
        private Texture2D mDisc;

        /// <summary>
        /// A game in a 1280 x 720 window.
        /// </summary>
        protected XNACS1Base()
        {
            GraphicsDeviceManager graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = kWindowWidth;
            graphics.PreferredBackBufferHeight = kWindowHeight;
            GamePad = new XNACS1GamePad();
        }

        /// <summary>
        /// Player one's pad, with the keyboard mapped onto it.
        /// </summary>
        protected XNACS1GamePad GamePad { get; private set; }

        /// <summary>
        /// Sets up the world, once, when the game starts.
        /// </summary>
        protected abstract void InitializeWorld();

        /// <summary>
        /// Updates the world, once a frame.
        /// </summary>
        protected abstract void UpdateWorld();

        /// <summary>
        /// A random number from min to max.
        /// </summary>
        public static float RandomFloat(float min, float max)
        {
            return min + (float)sRandom.NextDouble() * (max - min);
        }

        /// <summary>
        /// Prints the cue's name: the project ships no sound.
        /// </summary>
        protected void PlayACue(string cue)
        {
            Console.WriteLine(cue);
        }

        /// <summary>
        /// Prints the cue's name and volume: the project ships no sound.
        /// </summary>
        protected void PlayBackgroundAudio(string cue, float volume)
        {
            Console.WriteLine(cue + " " + volume);
        }

        /// <summary>
        /// One frame with the given input: reads it, updates the world, then moves each travelling primitive by its Velocity.
        /// </summary>
        public void UpdateFrame(KeyboardState keyboard, GamePadState pad)
        {
            GamePad.Read(keyboard, pad);
            UpdateWorld();
            foreach (XNACS1Primitive primitive in XNACS1Primitive.sAutoDrawSet)
            {
                if (primitive.ShouldTravel)
                {
                    primitive.Center += primitive.Velocity;
                }
            }
        }

        /// <summary>
        /// Starts the world afresh: the default window, nothing to draw; then InitializeWorld.
        /// </summary>
        protected override void Initialize()
        {
            XNACS1Primitive.sAutoDrawSet.Clear();
            World.SetWorldCoordinate(Vector2.Zero, 100);
            base.Initialize();
            InitializeWorld();
        }

        /// <summary>
        /// Makes the blank placeholders: a white pixel for rectangles and a white disc for circles.
        /// </summary>
        protected override void LoadContent()
        {
            mSpriteBatch = new SpriteBatch(GraphicsDevice);
            mPixel = new Texture2D(GraphicsDevice, 1, 1);
            mPixel.SetData(new[] { Color.White });
            Color[] disc = new Color[kDiscSize * kDiscSize];
            for (int i = 0; i < disc.Length; i++)
            {
                Vector2 offset = new Vector2(i % kDiscSize + 0.5f, i / kDiscSize + 0.5f) - new Vector2(kDiscSize / 2f);
                disc[i] = offset.Length() <= kDiscSize / 2f ? Color.White : Color.Transparent;
            }
            mDisc = new Texture2D(GraphicsDevice, kDiscSize, kDiscSize);
            mDisc.SetData(disc);
        }

        /// <summary>
        /// Runs a frame on player one's pad and the keyboard.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            UpdateFrame(Keyboard.GetState(), Microsoft.Xna.Framework.Input.GamePad.GetState(PlayerIndex.One));
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the auto-draw set in its order, the world window over the whole window.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            float scale = GraphicsDevice.Viewport.Width / World.WorldDimension.X;
            mSpriteBatch.Begin();
            foreach (XNACS1Primitive primitive in XNACS1Primitive.sAutoDrawSet)
            {
                if (!primitive.Visible)
                {
                    continue;
                }
                Vector2 screen = new Vector2(primitive.CenterX - World.WorldMin.X, World.WorldMax.Y - primitive.CenterY) * scale;
                // In this stub a named texture is drawn as a flat colour, whereas XNACS1Lib draws
                // the texture's image.
                Color color = primitive.Texture == "" ? primitive.Color : TextureColor(primitive.Texture);
                if (primitive is XNACS1Circle circle)
                {
                    mSpriteBatch.Draw(mDisc, screen, null, color, 0f, new Vector2(kDiscSize / 2f),
                                      2f * circle.Radius * scale / kDiscSize, SpriteEffects.None, 0f);
                }
                else
                {
                    XNACS1Rectangle rectangle = (XNACS1Rectangle)primitive;
                    mSpriteBatch.Draw(mPixel, screen, null, color, -MathHelper.ToRadians(rectangle.RotateAngle), new Vector2(0.5f),
                                      new Vector2(rectangle.Width, rectangle.Height) * scale, SpriteEffects.None, 0f);
                }
            }
            mSpriteBatch.End();
            base.Draw(gameTime);
        }

        // The same colour for the same texture name on every run
        private static Color TextureColor(string texture)
        {
            uint hash = 2166136261;
            foreach (char c in texture)
            {
                hash = (hash ^ c) * 16777619;
            }
            return new Color((byte)hash, (byte)(hash >> 8), (byte)(hash >> 16));
        }

        /// <summary>
        /// The world window: the part of the world that the window shows.
        /// </summary>
        public static class World
        {
            private static Vector2 sMin;
            private static float sWidth = 100;

            /// <summary>
            /// Shows the world from min, width wide; the height follows the window's aspect.
            /// </summary>
            public static void SetWorldCoordinate(Vector2 min, float width)
            {
                sMin = min;
                sWidth = width;
            }

            /// <summary>
            /// Lower-left corner of the world window.
            /// </summary>
            public static Vector2 WorldMin
            {
                get { return sMin; }
            }

            /// <summary>
            /// Upper-right corner of the world window.
            /// </summary>
            public static Vector2 WorldMax
            {
                get { return sMin + WorldDimension; }
            }

            /// <summary>
            /// Width and height of the world window.
            /// </summary>
            public static Vector2 WorldDimension
            {
                get { return new Vector2(sWidth, sWidth * kWindowHeight / kWindowWidth); }
            }

            /// <summary>
            /// Moves p back inside the world window on each side that its bounds cross, and names one of those sides.
            /// </summary>
            public static BoundCollideStatus ClampAtWorldBound(XNACS1Primitive p)
            {
                return Bound(p, true);
            }

            /// <summary>
            /// Names one side of the world window that p's bounds cross, leaving p where it is.
            /// </summary>
            public static BoundCollideStatus CollideWorldBound(XNACS1Primitive p)
            {
                return Bound(p, false);
            }

            private static BoundCollideStatus Bound(XNACS1Primitive p, bool clamp)
            {
                Vector2 half = p.HalfExtent;
                Vector2 inside = Vector2.Clamp(p.Center, WorldMin + half, WorldMax - half);
                BoundCollideStatus status = BoundCollideStatus.CollideNone;
                if (inside.X != p.CenterX)
                {
                    status = inside.X > p.CenterX ? BoundCollideStatus.LEFT : BoundCollideStatus.RIGHT;
                }
                if (inside.Y != p.CenterY)
                {
                    status = inside.Y > p.CenterY ? BoundCollideStatus.BOTTOM : BoundCollideStatus.TOP;
                }
                if (clamp)
                {
                    p.Center = inside;
                }
                return status;
            }
        }
    }
}
