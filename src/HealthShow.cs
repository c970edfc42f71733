/*
 * Sets a Slider's width to max health times PixelPerHealth when enabled, and every frame copies
 * current and max health into the slider.
 */
using _11SkyLegend.Scripts.Gameplay;
using UnityEngine;
using UnityEngine.UI;

/// <summary>用来显示Player剩余HP的脚本</summary>
public class HealthShow : MonoBehaviour
{
    private Slider _slider;
    private int PixelPerHealth = 10;

    private void OnEnable()
    {
        _slider = GetComponent<Slider>();
        // For example, max health 5 gives a 50 by 10 bar; the width is only recomputed on enable.
        GetComponent<RectTransform>().sizeDelta = new Vector2(MonoSingletion<UpgradableDataProvider>.Instance.GetMaxHealth() * PixelPerHealth,10);
    }

    private void Update()
    {
        _slider.value = MonoSingletion<UpgradableDataProvider>.Instance.GetCurrentHealth();
        _slider.maxValue = MonoSingletion<UpgradableDataProvider>.Instance.GetMaxHealth();
    }
}
