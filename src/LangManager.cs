/*
 * A static table of language texts keyed by the user's selection; the static constructor maps 0 to
 * EngContext.dic and 1 to ChineseContext.dic once. GetDesc looks up a description id in the table
 * chosen by UserSettingManager.langSelect. An unknown language or id throws from the dictionary
 * indexer; GetDesc logs the id and then rethrows.
 */
using System;
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using brilerel.lang;
using Debug = UnityEngine.Debug;

/// <summary>全局多语言管理类</summary>
public class LangManager
{
    public static Dictionary<int, Dictionary<int, string>> LangContextMap;

    public static int GetSelect()
    {
        return MonoSingletion<UserSettingManager>.Instance.langSelect;
    }

    public static void SelectLang(int select)
    {
        MonoSingletion<UserSettingManager>.Instance.SelectLang(select);
    }

    static LangManager()
    {
        LangContextMap = new Dictionary<int, Dictionary<int, string>>();
        LangContextMap.Add(0, EngContext.dic);
        LangContextMap.Add(1, ChineseContext.dic);
    }

    public static string GetDesc(int descIdx)
    {
        try
        {
            return GetLangContext()[descIdx];
        }
        catch (Exception e)
        {
            Debug.Log("GetDescError" + descIdx);
            Console.WriteLine(e);
            // A bare throw rethrows the original exception with its stack trace intact.
            throw;
        }
    }

    private static Dictionary<int, string> GetLangContext()
    {
        return LangContextMap[MonoSingletion<UserSettingManager>.Instance.langSelect];
    }
}
