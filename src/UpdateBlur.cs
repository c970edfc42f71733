/*
 * Re-enables its Image each time AsyncUtil runs UpdateDo.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using UnityEngine.UI;

public class UpdateBlur : MonoBehaviour
{

    private Image _image;
	// Use this for initialization
	void Start ()
	{
	    _image = GetComponent<Image>();
	    AsyncUtil.ScheduleDo(5f,5f,UpdateDo);
	}

    private void UpdateDo()
    {
        StartCoroutine(UpdateBlurTest());
    }

    private System.Collections.IEnumerator UpdateBlurTest()
    {
        // Waits until the frame has finished rendering before turning the Image back on.
        yield return new WaitForEndOfFrame();
        _image.enabled = true;
    }
}
