/*
 * Shows the player's energy as a row of child images, one per energy point. OnEnable reads the max
 * energy from the player's EnegyController and activates only that many leading children. Each
 * frame UpdateWhole colours the first GetEnegy() active children with finalColor and the rest with
 * darkColor, then UpdateDot tints the next child by the partial dotEnegy value. OnEnable must run
 * first, because it fetches the controller that the per-frame methods use.
 */
using UnityEngine;
using UnityEngine.UI;
using _11SkyLegend.Scripts;
using static _11SkyLegend.Scripts.Gameplay.game.util.GameUtil;

public class EnegyUIShow : MonoBehaviour
{
    EnegyController enegyController;

    public Color darkColor, lightColor, finalColor;

    private void OnEnable()
    {
        enegyController = GetPlayer().GetComponent<EnegyController>();
        int maxEnegy = enegyController.GetMaxEnegy();
        int ind = 0;
        foreach (Transform child in this.transform)
        {
            if (ind < maxEnegy)
            {
                child.gameObject.SetActive(true);

            }
            else
            {
                child.gameObject.SetActive(false);
            }
            ind++;
        }
    }


    private void Update()
    {
        UpdateWhole();
        UpdateDot();
    }

    private void UpdateWhole()
    {
        int ind = enegyController.GetEnegy();

        foreach (Transform child in this.transform)
        {
            if (child.gameObject.activeSelf)
            {
                if (ind > 0)
                {
                    child.gameObject.GetComponent<RawImage>().color = finalColor;
                }
                else
                {
                    child.gameObject.GetComponent<RawImage>().color = darkColor;
                }
                ind--;
            }
        }
    }
    private void UpdateDot()
    {
        float dotRatio = enegyController.dotEnegy;
        GameObject dotEnegyTarget = GetLastFirstDarkOne();
        if (dotEnegyTarget == null)
        {
            return;
        }
        else
        {
            // Example: energy 2 of 5 with dotEnegy 0.5 leaves children 0 and 1 in finalColor and
            // puts child 2 halfway between darkColor and lightColor.
            dotEnegyTarget.GetComponent<RawImage>().color = Color.Lerp(darkColor, lightColor, dotRatio);
        }
    }
    /// <summary>
    /// 当前点亮的元素的下一个暗淡的元素
    /// </summary>
    public GameObject GetLastFirstDarkOne()
    {
        // Indexes all children, active or not. This matches UpdateWhole's count because OnEnable
        // activates only the leading ones. If energy is at least the child count, no child matches
        // and null is returned.
        int ind = enegyController.GetEnegy();
        int i = 0;
        foreach (Transform c in transform)
        {
            if (i == ind)
            {
                return c.gameObject;
            }
            i++;
        }
        return null;
    }
}
