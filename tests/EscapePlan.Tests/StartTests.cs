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
        public void StartLeavesTheOpeningScreenForTheDifficultyScreen()
        {
            using Game1 game = Play.Start();
            Assert.Equal("Opening", Play.State(game));
            Assert.Equal(new[] { "OpeningScreen", "PressStart" }, Play.Get<List<XNACS1Rectangle>>(game, "mBackground").Select(b => b.Texture));

            string cues = Play.Cues(() => Play.Press(game, Keys.Enter));

            Assert.Equal("Difficulty", Play.State(game));
            Assert.Contains("33987__ERH__slow_atmosphere", cues);
        }
    }
}
