/*
 * Snaps a Slider to eight steps every frame and plays the UIManager button sound whenever the
 * snapped value changes. Refresh loads UserSettingManager.musicVolume and records it as the last
 * value, so loading makes no sound.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using UnityEngine.UI;

/// <inheritdoc />
public class MusicVolumeShow : MonoBehaviour
{
    private float sector = 8;
    public Slider slider;
    private float lastValue;

    void Start()
    {
        slider = GetComponent<Slider>();
    }

    void Update()
    {
        // CeilToInt rounds up, e.g. a normalized value of 0.3 gives step 3 and snaps to 0.375.
        var step = Mathf.CeilToInt(slider.normalizedValue * sector );

        slider.normalizedValue = step / sector;

        if (!MathUtil.Equal(lastValue, slider.value))
        {
            MonoSingletion<UIManager>.Instance.ButtonSound();
            lastValue = slider.value;
        }
    }

    public void Refresh()
    {
        slider.value = MonoSingletion<UserSettingManager>.Instance.musicVolume;
        lastValue = slider.value;
    }
}
