using System;
using System.IO;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    /// <summary>
    /// Share, rate and photo. The photo is a screenshot saved under the app's data folder; there is
    /// no device share sheet here, so sharing prints what it hands on.
    /// </summary>
    public class ShareManager : MonoSingletion<ShareManager>
    {
        /// <summary>
        /// Store page of the game, shared and opened by the rate button.
        /// </summary>
        public string AppUrl;

        private const string ScreenshotName = "screenshot.png";

        public void NativeShare()
        {
            string file = Path.Combine(Application.persistentDataPath, ScreenshotName);
            Console.WriteLine("share: " + file + " " + LangManager.GetDesc(10000) + " " + AppUrl);
        }

        public void CreateScreenshot()
        {
            ScreenCapture.CaptureScreenshot(ScreenshotName);
        }
    }
}
