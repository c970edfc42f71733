using _11SkyLegend.Scripts.Gameplay;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeHealthBtn : MonoBehaviour
{

    public Button btn;
	// Use this for initialization
	void Start ()
	{
	    btn = GetComponent<Button>();
	}
	
	// Update is called once per frame
	void Update () {
	    // Disabled at the health cap. It is only re-enabled when it was disabled before.
	    if (UpgradableDataProvider.Instance.IsMaxHealth())
	    {
            btn.interactable = false;
            return;
        }
        if (!btn.interactable)
        {
            btn.interactable = true;
        }
    }
}
