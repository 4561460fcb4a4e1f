/*
 * Drives a whole Game1 through its menus using Play, holding or pressing keys frame by frame. The
 * tests check the game state name, the background textures and private fields read by reflection.
 * Each test starts its own game and disposes of it at the end.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace EscapePlan.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLeavesTheOpeningScreenForTheDifficultyScreenWithTheArrowAtTheLowestPlace()
        {
            using Game1 game = Play.Start();
            Assert.Equal("Opening", Play.State(game));
            // The opening screen has exactly two backgrounds, in this order.
            Assert.Equal(new[] { "OpeningScreen", "PressStart" }, Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Select(b => b.Texture));

            // Cues captures console output during the press, and the sound name checked below must
            // appear in it.
            string cues = Play.Cues(() => Play.Press(game, Keys.Enter));

            Assert.Equal("Difficulty", Play.State(game));
            Assert.Contains("33987__ERH__slow_atmosphere", cues);
            XNACS1Rectangle menu = Play.Get<List<XNACS1Rectangle>>(game, "mBackground")[1];
            Assert.Equal("Difficulty", menu.Texture);
            // The arrow starts 4 above the bottom edge of the menu graphic.
            Assert.Equal(menu.MinBound.Y + 4, Play.Get<XNACS1Rectangle>(game, "mLevelLoadTexture").CenterY);
        }

        [Fact]
        public void UpAndDownMoveTheArrowAPlaceEveryTenFramesAndSetTheFrogsLife()
        {
            using Game1 game = Play.Start();
            Play.Press(game, Keys.Enter);
            XNACS1Rectangle arrow = Play.Get<XNACS1Rectangle>(game, "mLevelLoadTexture");
            float lowest = arrow.CenterY;

            // Ten frames of Up move the arrow one place, 6 higher, and set difficulty 3. Another
            // 60 frames take it only to 18 higher, with difficulty 7, so the arrow stops three
            // places up.
            Play.Hold(game, 10, Keys.Up);
            Assert.Equal(lowest + 6, arrow.CenterY);
            Assert.Equal(3f, Play.Get<float>(game, "mDifficulty"));

            Play.Hold(game, 60, Keys.Up);
            Assert.Equal(lowest + 18, arrow.CenterY);
            Assert.Equal(7f, Play.Get<float>(game, "mDifficulty"));

            // Eleven frames of Down take it two places back, to 6 above the lowest place. Sixty
            // more frames stop it at the lowest place, with difficulty 1.
            Play.Hold(game, 11, Keys.Down);
            Assert.Equal(lowest + 6, arrow.CenterY);
            Assert.Equal(3f, Play.Get<float>(game, "mDifficulty"));

            Play.Hold(game, 60, Keys.Down);
            Assert.Equal(lowest, arrow.CenterY);
            Assert.Equal(1f, Play.Get<float>(game, "mDifficulty"));

            // Two places up is the place between difficulties 3 and 7. Starting level 1 from there
            // gives the frog a life of 15.
            Play.Hold(game, 10, Keys.Up);
            Play.Hold(game, 10, Keys.Up);
            Play.Press(game, Keys.Enter);
            Play.Press(game, Keys.Enter);
            Play.Press(game, Keys.Enter);
            Assert.Equal(15f, Play.Get<float>(game, "mHeroLife"));
        }

        [Fact]
        public void StartLeadsThroughTheIntroAndTheFrogIntroToLevelOne()
        {
            using Game1 game = Play.Start();
            Play.Press(game, Keys.Enter);

            // The second Enter leaves the difficulty screen for the intro. Each later Enter goes
            // one screen further, and each screen shows only its own background.
            Play.Press(game, Keys.Enter);
            Assert.Equal("intro", Play.State(game));
            Assert.Equal("intro", Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Single().Texture);

            Play.Press(game, Keys.Enter);
            Assert.Equal("FrogIntro", Play.State(game));
            Assert.Equal("FrogIntro", Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Single().Texture);

            Play.Press(game, Keys.Enter);
            Assert.Equal("Level", Play.State(game));
            Assert.Equal(1, Play.Get<int>(game, "mLevel"));
        }

        [Fact]
        public void BackClosesTheGame()
        {
            using Game1 game = Play.Start();
            Play.Press(game, Keys.Enter);
            // Enter on the difficulty screen does not close the game, but a press of Escape makes
            // the next frame close it.
            Assert.False(Play.Closes(game));

            Play.Press(game, Keys.Escape);

            Assert.True(Play.Closes(game));
        }
    }
}
