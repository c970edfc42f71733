using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeZenModeButton : MonoBehaviour
{
    private Button _button;
    // Use this for initialization
    void Start()
    {
        _button = GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        // The button is disabled once zen mode is on.
        if (UserSettingManager.Instance.zenEnable)
        {
            _button.interactable = false;
            return;
        }
        _button.interactable = true;
    }
}
