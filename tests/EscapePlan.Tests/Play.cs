using System;
using System.IO;
using System.Reflection;
using EscapePlan;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EscapePlan.Tests
{
    /// <summary>
    /// Drives Game1 as a player does: started as Program.Main starts it, then frame by frame with keys held.
    /// </summary>
    static class Play
    {
        /// <summary>
        /// A Game1 as Program.Main makes it, after its first frame.
        /// </summary>
        public static Game1 Start()
        {
            Game1 game = new Game1();
            // Runs the game's own first frame, so what it sets up there exists before the test
            // reads it.
            game.RunOneFrame();
            return game;
        }

        /// <summary>
        /// A Game1 whose player has chosen the easiest difficulty and started level 1, at the frame it loads.
        /// </summary>
        public static Game1 StartLevelOne()
        {
            Game1 game = Start();
            // Three Enters, each let go, pass the menus at the easiest difficulty.
            Press(game, Keys.Enter);
            Press(game, Keys.Enter);
            Press(game, Keys.Enter);
            // The last Enter gets no release frame, so the game is returned at the frame the level
            // loads.
            Hold(game, 1, Keys.Enter);
            return game;
        }

        /// <summary>
        /// A Game1 whose frog has reached the vaccine, and whose player has started through the cheetah intro, at the frame the cheetah level loads.
        /// </summary>
        public static Game1 StartLevelTwo()
        {
            Game1 game = StartLevelOne();
            MoveHero(game, new Vector2(395, 160.5f));
            Hold(game, 1);
            Press(game, Keys.Enter);
            Hold(game, 1, Keys.Enter);
            return game;
        }

        /// <summary>
        /// A Game1 whose cheetah has reached the key, and whose player has started through the eagle intro, at the frame the eagle level loads.
        /// </summary>
        public static Game1 StartLevelThree()
        {
            Game1 game = StartLevelTwo();
            MoveHero(game, new Vector2(500, 68));
            Hold(game, 1);
            Press(game, Keys.Enter);
            Hold(game, 1, Keys.Enter);
            return game;
        }

        /// <summary>
        /// A Game1 whose eagle has held the key until it spun out, at the frame the boss level loads.
        /// </summary>
        public static Game1 StartLevelFour()
        {
            Game1 game = StartLevelThree();
            MoveHero(game, new Vector2(496.5f, 52.5f));
            // 101 frames on the key let it spin out into the boss level.
            Hold(game, 101);
            return game;
        }

        /// <summary>
        /// Puts the hero at position, with the camera on it as the game does when the frog is born again.
        /// </summary>
        public static Hero MoveHero(Game1 game, Vector2 position)
        {
            Hero hero = Get<Hero>(game, "mHero");
            hero.Center = position;
            Camera camera = Get<Camera>(game, "mCamera");
            // Before a level starts there is no camera. Later, a new camera is centred on the hero
            // and keeps the old camera's level size.
            if (camera != null)
            {
                Set(game, "mCamera", new Camera(position, Get<int>(camera, "Level_W"), Get<int>(camera, "Level_H")));
            }
            return hero;
        }

        /// <summary>
        /// Whether the point is inside the world window: on screen.
        /// </summary>
        public static bool InView(Vector2 point)
        {
            // The edges count as in view.
            return point.X >= XNACS1Base.World.WorldMin.X && point.X <= XNACS1Base.World.WorldMax.X
                && point.Y >= XNACS1Base.World.WorldMin.Y && point.Y <= XNACS1Base.World.WorldMax.Y;
        }

        /// <summary>
        /// Runs frames with the keys held.
        /// </summary>
        public static void Hold(Game1 game, int frames, params Keys[] keys)
        {
            for (int i = 0; i < frames; i++)
            {
                // Only the listed keys are down. default(GamePadState) gives no pad input.
                game.UpdateFrame(new KeyboardState(keys), default(GamePadState));
            }
        }

        /// <summary>
        /// Presses the keys for a frame, then lets go for a frame.
        /// </summary>
        public static void Press(Game1 game, params Keys[] keys)
        {
            Hold(game, 1, keys);
            Hold(game, 1);
        }

        /// <summary>
        /// Whether the game closes at its next frame.
        /// </summary>
        public static bool Closes(Game1 game)
        {
            bool exiting = false;
            game.Exiting += (sender, args) => exiting = true;
            game.RunOneFrame();
            return exiting;
        }

        /// <summary>
        /// What the game printed (its cues) while the action ran.
        /// </summary>
        public static string Cues(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter cues = new StringWriter();
            // Console.Out is shared by the whole process. Test parallelism is off for this
            // assembly, so no other test's output lands here.
            Console.SetOut(cues);
            try
            {
                action();
            }
            finally
            {
                // Restored even when the action throws, so a failed assertion does not leave later
                // output captured.
                Console.SetOut(console);
            }
            return cues.ToString();
        }

        /// <summary>
        /// A private field of the game's, by name.
        /// </summary>
        public static T Get<T>(object owner, string field)
        {
            // Public fields are found too, so this also reads fields like mCurrentDirection.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Sets a private field of the game's, by name.
        /// </summary>
        public static void Set(object owner, string field, object value)
        {
            // Only non-public instance fields are found here. For any other name GetField gives
            // null, and the call throws.
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        }

        /// <summary>
        /// The game's state, by name.
        /// </summary>
        public static string State(Game1 game)
        {
            // The state's enum name, such as "FrogFinish" or "Level".
            return Get<object>(game, "mCurrentGameState").ToString();
        }
    }
}
