/*
 * Shows score popups inside this UI container. AddScore builds a new Text object carrying a
 * UICountDown component and writes the score into it. It makes the object the first child here,
 * then calls Change on TotalShowUIShowArea. Clean destroys every child.
 */
using Endless_Missiles.Scripts.Gameplay.ui.joystick;
using _11SkyLegend.Scripts.Gameplay.game.common;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using UnityEngine;
using UnityEngine.UI;

/// <summary>用于管理触碰到彩蛋之后的分数显示</summary>
public class HeatScoreUIManager : SceneSingleton<HeatScoreUIManager>
{
    public void AddScore(int score, int multi)
    {
        var textObject = GetUITextGo(out var text);
        if (multi > 1)
        {
            // For example, score 10 with multi 3 shows "+ 10x3", while multi 1 or less shows "+
            // 10".
            text.text = $"+ {score}" + "x" + multi;
        }
        else
        {
            text.text = "+ " + score;
        }

        textObject.transform.SetParent(transform);
        // Moves the newest entry to the front of the child order.
        textObject.transform.SetAsFirstSibling();
        // SetParent keeps world position by default, which can change local scale, so the scale is
        // reset to one afterwards.
        textObject.transform.localScale = Vector3.one;
        
        SceneSingleton<TotalShowUIShowArea>.Instance.Change();
    }

    private static GameObject GetUITextGo(out Text text)
    {
        var obj = new GameObject();

        text = obj.AddComponent<Text>();
        obj.AddComponent<UICountDown>();

        text.font = MonoSingletion<UIManager>.Instance.font;

        text.raycastTarget = false; 
        text.alignment = TextAnchor.MiddleRight;
        text.fontSize = 20;
        text.horizontalOverflow = HorizontalWrapMode.Overflow;
        text.verticalOverflow = VerticalWrapMode.Overflow;
        
        obj.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 20);
        return obj;
    }
    
    public void Clean()
    {
        foreach (Transform o in transform)
        {
            Destroy(o.gameObject);
        }
    }
}
