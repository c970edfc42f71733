/*
 * Every frame, shows HealthBarOnButton and hides HealthBarOffButton while UserSettingManager's
 * healthBarOn is true, and does the reverse while it is false.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;

/// <inheritdoc />
public class HealthBarBtnShow : MonoBehaviour
{
    public GameObject HealthBarOnButton;
    public GameObject HealthBarOffButton;

    private void Update()
    {
        ChangeBarButton();
    }

    private void ChangeBarButton()
    {
        if (MonoSingletion<UserSettingManager>.Instance.healthBarOn)
        {
            HealthBarOffButton.SetActive(false);
            HealthBarOnButton.SetActive(true);
        }
        else
        {
            HealthBarOffButton.SetActive(true);
            HealthBarOnButton.SetActive(false);
        }
    }
}
