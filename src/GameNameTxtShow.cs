/*
 * Overrides GetStr so its text comes from LangManager.GetDesc(10000).
 */
using UnityEngine;

public class GameNameTxtShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return LangManager.GetDesc(10000);
    }
}
