/*
 * Overrides GetStr so its text comes from LangManager.GetDesc(10003).
 */
using UnityEngine;

public class GameOverDestroyTxtShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return LangManager.GetDesc(10003);
    }
}
