/*
 * Starts the game, waits 3 s, and checks that the main menu shows the localized title and its play
 * and shop buttons.
 */
using Xunit;

namespace Game.Tests
{
    public class LaunchTest : GameTest
    {
        [Fact]
        public void StartShowsTheMainMenu()
        {
            var screen = Run("wait 3", "screen");

            Assert.Contains("text GameNameTxtShow: " + LangManager.GetDesc(10000), screen);
            Assert.Contains("button PlayBtn: can press", screen);
            Assert.Contains("button ShowShopPanel: can press", screen);
            NoErrors();
        }
    }
}
