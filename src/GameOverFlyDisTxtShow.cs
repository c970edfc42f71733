/*
 * Overrides GetStr so its text comes from LangManager.GetDesc(10002).
 */
using UnityEngine;

public class GameOverFlyDisTxtShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return LangManager.GetDesc(10002);
    }
}
