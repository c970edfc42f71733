using System;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    /// <summary>
    /// Share, rate and photo. There is no device share sheet or screen here, so sharing and the
    /// screenshot only print what they would do.
    /// </summary>
    public class ShareManager : MonoSingletion<ShareManager>
    {
        /// <summary>
        /// Store page of the game, shared and opened by the rate button.
        /// </summary>
        public string AppUrl;

        public void NativeShare()
        {
            Console.WriteLine("share: " + LangManager.GetDesc(10000) + " " + AppUrl);
        }

        public void CreateScreenshot()
        {
            Console.WriteLine("screenshot");
        }
    }
}
