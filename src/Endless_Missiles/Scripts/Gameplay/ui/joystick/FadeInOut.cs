/*
 * Fades a full-screen RawImage between black and clear to cover or reveal the scene. OnEnable
 * stretches the panel to the screen size in pixels, and FadeOut(bool) picks the direction and
 * starts one coroutine per call. Each coroutine first sets its start colour, then moves a fraction
 * Time.deltaTime * fadeSpeed toward the target each frame, and snaps to the exact target once
 * alpha passes 0.01 or 0.99.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Endless_Missiles.Scripts.Gameplay.ui.joystick
{
    /// <summary>
    /// 屏幕渐变
    /// </summary>
    public class FadeInOut : SceneSingleton<FadeInOut>
    {
        private static Color black = Color.black;
        /// <summary>
        /// 用于修改面板透明度
        /// </summary>
        [HideInInspector]
        public float fadeSpeed = 3;
        /// <summary>
        /// 用于绑定一个用于淡入淡出的image
        /// </summary>
        public RawImage rawImage;
        /// <summary>
        /// 面板
        /// </summary>
        public RectTransform rectTransform;

        private void OnEnable()
        {
            rectTransform.sizeDelta = new Vector2(Screen.width, Screen.height);
        }


        /// <summary>
        /// 淡入淡出
        /// </summary>
        public void FadeOut(bool b)
        {
            Debug.Log("fade================"+b.ToString());  
            // true darkens the screen (clear to black); false reveals it (black to clear).
            if (b)
            {
                StartCoroutine(FadeOut());
            }
            else
            {
                StartCoroutine(FadeIn());
            }
        }

        /// <summary>
        /// 淡入
        /// </summary>
        System.Collections.IEnumerator FadeIn()
        {

            rawImage.color = black;
            while (rawImage.color.a > 0.01f)
            {
                // Each step covers a fraction of the remaining gap, so alpha falls geometrically:
                // with fadeSpeed 3 at 60 fps each frame removes about 5%, and alpha reaches 0.01
                // after roughly 90 frames.
                rawImage.color = Color.Lerp(rawImage.color, Color.clear, Time.deltaTime * fadeSpeed);

                yield return null;
            }

            if (rawImage.color.a <= 0.01f)
            {
                rawImage.color = Color.clear;
            }

        }

        /// <summary>
        /// 淡出
        /// </summary>
        System.Collections.IEnumerator FadeOut()
        {
            rawImage.color = Color.clear;
            while (rawImage.color.a < 0.99f)
            {
                rawImage.color = Color.Lerp(rawImage.color, black, Time.deltaTime * fadeSpeed);
                yield return null;
            }

            if (rawImage.color.a >= 0.99f)
            {
                rawImage.color = black;
            }
        }

    }


}
