/*
 * Rolls a reward multiplier each time this object is enabled. With nothing collected, multi stays
 * 1 and the button is hidden. Otherwise a 30% roll gives 2, a further 30% roll gives 3, and the
 * button shows only when multi is at least 2, or always when BackGroundInit's Test flag is set.
 */
using brilerel;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using UnityEngine.UI;

public class MultiRewardManager: MonoSingletion<MultiRewardManager>
{
    public int multi = 1;

    public Button multiButton;
    private void OnEnable()
    {
        multi = 1;
        if (CurrentPlayRecordManager.instance.collect == 0)
        {
            ShowMultiButton(false);
            return;
        }

        //30%
        if (MathUtil.Rate100(30))
        {
            multi = 2;
            //30%
            if (MathUtil.Rate100(30))
            {
                // Overall odds come to 9% for x3, 21% for x2 and 70% for x1.
                multi = 3;
            }
        }

        if (multi >= 2)
        {
            ShowMultiButton(true);
        }
        else
        {
            ShowMultiButton(false);
        }

        if (BackGroundInit.Instance.Test)
        {
            ShowMultiButton(true);
        }
    }

    public void ShowMultiButton(bool show)
    {
        // Each call restores interactable, so a button disabled by MultiButtonDisInteract can be
        // pressed again.
        multiButton.gameObject.GetComponent<Button>().interactable = true;
        multiButton.gameObject.SetActive(show);
    }
    
    public void MultiButtonDisInteract()
    {
        multiButton.gameObject.GetComponent<Button>().interactable = false;
    }
    
}
