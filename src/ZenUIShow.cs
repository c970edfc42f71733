using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;

/// <summary>
/// Each frame, buttonGo is shown while the zen setting is enabled and hidden otherwise.
/// </summary>
public class ZenUIShow : MonoBehaviour
{
    public GameObject buttonGo;

    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        if (UserSettingManager.Instance.zenEnable)
            buttonGo.SetActive(true);
        else
            buttonGo.SetActive(false);
    }
}
