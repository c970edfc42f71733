/*
 * Shows a text fully opaque for 5 seconds after each Change, then fades it out over 3 seconds.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using Endless_Missiles.Scripts.Gameplay.ui.joystick;
using UnityEngine;
using UnityEngine.UI;

public class TotalShowUIShowArea : SceneSingleton<TotalShowUIShowArea>
{
    public Text text;

    private float lastChangeTime;
    private const float fadeTime = 3;
    private const float showTime = 5;

    void Start()
    {
        text = GetComponentInChildren<Text>();
        text.color = Color.white;
    }
    void Update()
    {
        var time = Time.time- lastChangeTime;
        if (time> showTime)
        {
            var color = text.color;
            // Mathf.Lerp clamps, so alpha stays 0 after 8 seconds; at 6.5 seconds it is 1 - 1.5/3
            // = 0.5. With lastChangeTime at 0, this timing counts from game start until Change
            // first runs.
            color.a = Mathf.Lerp(1, 0, (time - showTime) / fadeTime);
            text.color = color;
        }
    }

    public void Change()
    {
        text.color = Color.white;
        lastChangeTime = Time.time;
    }
}
