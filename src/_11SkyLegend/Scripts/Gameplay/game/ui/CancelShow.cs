/*
 * Sets the popup's title and message Text fields; Close hides the popup by deactivating its own
 * GameObject, which stays hidden until something sets it active again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace _11SkyLegend.Scripts.Gameplay.game.ui
{
    /// <summary>
    /// Notice popup with only a close button.
    /// </summary>
    public class CancelShow : MonoBehaviour
    {
        public Text head;
        public Text message;

        public void SetHead(string title)
        {
            head.text = title;
        }

        public void SetMessage(string msg)
        {
            message.text = msg;
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
    }
}
