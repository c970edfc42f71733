using UnityEngine;
using UnityEngine.UI;

namespace _11SkyLegend.Scripts.Gameplay.game.ui
{
    /// <summary>
    /// Confirm popup: the confirm button hides it and runs the proceed set last; cancel only hides
    /// it.
    /// </summary>
    public class AlertShow : MonoBehaviour
    {
        public delegate void Proceed();

        public Text head;
        public Text message;

        private Proceed proceed;

        public void SetHead(string title)
        {
            head.text = title;
        }

        public void SetMessage(string msg)
        {
            message.text = msg;
        }

        public void SetProceed(Proceed proceed)
        {
            this.proceed = proceed;
        }

        /// <summary>
        /// Hides first, so a proceed that opens a popup again is not hidden by this.
        /// </summary>
        public void Confirm()
        {
            Proceed toRun = proceed;
            proceed = null;
            gameObject.SetActive(false);
            toRun();
        }

        public void Cancel()
        {
            proceed = null;
            gameObject.SetActive(false);
        }
    }
}
