/*
 * Shows localized text 600012 once zen mode is enabled, otherwise ConsumeCoinController's zenNeed
 * value followed by localized text 600013.
 */
using _11SkyLegend.Scripts.Gameplay;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;

public class ZenButtonUI : BaseTxtUpdateShow
{
    // Use this for initialization
    void Start()
    {

    }


	protected override string GetStr()
    {
	    if (UserSettingManager.Instance.zenEnable)
	    {
            return LangManager.GetDesc(600012);
        }
	    return ConsumeCoinController.Instance.zenNeed + LangManager.GetDesc(600013);
	}
}
