/*
 * Animates an expanding, fading ring on an Image. Over totalTime seconds, the scale grows linearly
 * from zero to ringMax while the alpha fades toward zero. At full size, the ring restarts with a
 * white color if loop is set, and otherwise deactivates itself.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 加载图片Script脚本
/// </summary>
public class LoadRingShow : MonoBehaviour
{
    private float elapsed;
    private int ringMax = 20; //Max Ring Size
    private float totalTime = 3; //In Sec
    private Image _image;
    public bool loop;

    private void Start()
    {
        _image = GetComponent<Image>();

        elapsed = 0;
    }

    void Update()
    {
        elapsed += Time.deltaTime;

        transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one*ringMax, elapsed/totalTime);

        var color = _image.color;
        // Lerps from the current alpha rather than a fixed start, so the fade compounds each frame
        // and falls faster than linear.
        color.a = Mathf.Lerp(color.a, 0, elapsed/totalTime);
        _image.color = color;

        if (transform.localScale.x > ringMax || MathUtil.Equal(transform.localScale.x, ringMax))
        {
            if (loop)
            {
                ResetSizeAndColor();
            }
            else
            {
                Stop();
            }
        }
    }

    private void Stop()
    {
        gameObject.SetActive(false);
    }

    private void ResetSizeAndColor()
    {
        elapsed = 0;
        transform.localScale = Vector3.zero;
        _image.color = Color.white;
    }
}
