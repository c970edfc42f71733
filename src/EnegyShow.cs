/*
 * Shows current energy on a UI slider, sizing the bar from maximum energy on enable and refreshing
 * value and maximum every frame.
 */
using _11SkyLegend.Scripts.Gameplay;
using UnityEngine;
using UnityEngine.UI;

public class EnegyShow : MonoBehaviour
{
    private Slider _slider;
    private int PixelPerEnegy = 10;

    private void OnEnable()
    {
        _slider = GetComponent<Slider>();
        // Width is max energy times ten pixels, e.g. max 8 gives 80 by 10.
        GetComponent<RectTransform>().sizeDelta = new Vector2(MonoSingletion<UpgradableDataProvider>.Instance.getMaxEnegy()*PixelPerEnegy,10);
    }

    private void Update()
    {
        _slider.value = MonoSingletion<UpgradableDataProvider>.Instance.GetCurrentEnegy();
        _slider.maxValue = MonoSingletion<UpgradableDataProvider>.Instance.getMaxEnegy();
    }
}
