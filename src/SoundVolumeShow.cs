/*
 * Snaps a volume slider to eighths, plays the button sound when the value changes, and loads the
 * saved volume on Refresh.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using UnityEngine.UI;

public class SoundVolumeShow : MonoBehaviour
{

    public Slider slider;
    float sector = 8f;
	// Use this for initialization
	void Start () {
	    slider = GetComponent<Slider>();
	}
	
	// Update is called once per frame
	void Update () {
		// Rounds up to the next eighth: 0.3 × 8 = 2.4, whose ceiling is 3, giving 0.375.
		var step= Mathf.CeilToInt(slider.normalizedValue*sector);
		slider.normalizedValue = step / sector;
		if (!MathUtil.Equal(lastValue, slider.value))
		{
			UIManager.Instance.ButtonSound();
			lastValue = slider.value;
		}
	}

	public void Refresh()
	{
		slider.value = UserSettingManager.Instance.soundVolume;
		// Setting lastValue as well keeps the loaded value from playing the sound on the next
		// frame.
		lastValue = slider.value;
	}

	float lastValue = 0;
}
