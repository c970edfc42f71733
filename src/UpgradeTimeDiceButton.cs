using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeTimeDiceButton : MonoBehaviour
{

	private Button _button;
	// Use this for initialization
	void Start () {
		_button = GetComponent<Button>();
	}
	
	// Update is called once per frame
	void Update () {
	    // The button is disabled once dice is on, so it can't be bought twice.
	    if (UserSettingManager.Instance.diceEnable)
	    {
            _button.interactable = false;
            return;
        }
	    _button.interactable = true;
    }
}
