// Stand-in for XNACS1Lib: player one's pad with the keyboard mapped onto it, and its "clicked" edges.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XnaButtons = Microsoft.Xna.Framework.Input.Buttons;

namespace XNACS1Lib
{
    /// <summary>
    /// Player one's pad this frame: arrow keys are the left thumb stick, A, B and X their buttons, Enter is Start, Escape is Back.
    /// </summary>
    public class XNACS1GamePad
    {
        private static readonly XnaButtons[] kButtons = { XnaButtons.A, XnaButtons.B, XnaButtons.X, XnaButtons.Start, XnaButtons.Back };
        private static readonly Keys[] kKeys = { Keys.A, Keys.B, Keys.X, Keys.Enter, Keys.Escape };

        private GamePadState mNow;
        private GamePadState mBefore;

        /// <summary>
        /// The thumb sticks this frame.
        /// </summary>
        public GamePadThumbSticks ThumbSticks
        {
            get { return mNow.ThumbSticks; }
        }

        /// <summary>
        /// The buttons this frame.
        /// </summary>
        public GamePadButtons Buttons
        {
            get { return mNow.Buttons; }
        }

        /// <summary>
        /// A is down this frame and was up the frame before.
        /// </summary>
        public bool ButtonAClicked()
        {
            return Clicked(XnaButtons.A);
        }

        /// <summary>
        /// B is down this frame and was up the frame before.
        /// </summary>
        public bool ButtonBClicked()
        {
            return Clicked(XnaButtons.B);
        }

        /// <summary>
        /// Start is down this frame and was up the frame before.
        /// </summary>
        public bool ButtonStartClicked()
        {
            return Clicked(XnaButtons.Start);
        }

        /// <summary>
        /// Back is down this frame and was up the frame before.
        /// </summary>
        public bool ButtonBackClicked()
        {
            return Clicked(XnaButtons.Back);
        }

        internal void Read(KeyboardState keyboard, GamePadState pad)
        {
            Vector2 stick = pad.ThumbSticks.Left;
            if (keyboard.IsKeyDown(Keys.Left) != keyboard.IsKeyDown(Keys.Right))
            {
                stick.X = keyboard.IsKeyDown(Keys.Left) ? -1 : 1;
            }
            if (keyboard.IsKeyDown(Keys.Down) != keyboard.IsKeyDown(Keys.Up))
            {
                stick.Y = keyboard.IsKeyDown(Keys.Down) ? -1 : 1;
            }
            XnaButtons down = 0;
            for (int i = 0; i < kButtons.Length; i++)
            {
                if (pad.IsButtonDown(kButtons[i]) || keyboard.IsKeyDown(kKeys[i]))
                {
                    down |= kButtons[i];
                }
            }
            mBefore = mNow;
            mNow = new GamePadState(new GamePadThumbSticks(stick, pad.ThumbSticks.Right), pad.Triggers, new GamePadButtons(down), pad.DPad);
        }

        private bool Clicked(XnaButtons button)
        {
            return mNow.IsButtonDown(button) && mBefore.IsButtonUp(button);
        }
    }
}
