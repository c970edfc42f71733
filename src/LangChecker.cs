/*
 * Links one language Toggle to LangManager. Each frame the toggle turns itself on when the
 * selected language is ThisLangNum. ChangeLangContext selects that language and plays the button
 * sound, but only when the toggle is on and the language differs.
 */
using _11SkyLegend.Scripts.Gameplay.game.ui;
using UnityEngine;
using UnityEngine.UI;

/// <summary>字符选择Toggle全局管理在MainScene 2dUI Canvas Toggle_selector 挂载OnValueChanged事件！</summary>
public class LangChecker : MonoBehaviour
{
    public int ThisLangNum;
    private Toggle toggle;

    void Start()
    {
        toggle = GetComponent<Toggle>();
    }

    /// <summary>
    /// Looks the toggle up lazily, so ChangeLangContext works even if the event fires before Start.
    /// </summary>
    private Toggle GetToggle()
    {
        if (toggle == null)
        {
            toggle = GetComponent<Toggle>();
        }

        return toggle;
    }

    void Update()
    {
        if (LangManager.GetSelect() == ThisLangNum && !toggle.isOn)
        {
            GetToggle().isOn = true;
        }
    }

    public void ChangeLangContext()
    {
        if (GetToggle().isOn && LangManager.GetSelect() != ThisLangNum)
        {
            LangManager.SelectLang(ThisLangNum);
            MonoSingletion<UIManager>.Instance.ButtonSound();
        }
    }
}
