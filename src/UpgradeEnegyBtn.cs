/*
 * Each frame, locks the button once energy is at its maximum and unlocks it again otherwise.
 */
using _11SkyLegend.Scripts.Gameplay;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeEnegyBtn : MonoBehaviour
{

    public Button btn;
    void Start()
    {
        btn = GetComponent<Button>();
    }

    void Update()
    {
		if (UpgradableDataProvider.Instance.IsMaxEnegy())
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
