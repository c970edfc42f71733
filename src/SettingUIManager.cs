/*
 * Switches between settings UI panels so that they replace one another. Each Show method first
 * hides every panel in AllPannels and then activates its own panel. The list is filled in
 * OnEnable, so panel switching depends on the component having been enabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class SettingUIManager : MonoBehaviour {

    public GameObject statusPannel;
    
    public GameObject settingPannel;

    public GameObject historyPannel;
    
    public GameObject StudioPannel;
    
    public GameObject LangPannel;

    /// <summary>
    /// These are the panels hidden before any panel is shown; statusPannel is not added to this
    /// list.
    /// </summary>
    List<GameObject> AllPannels = new List<GameObject>();

    void OnEnable () {
        AllPannels.Add(settingPannel);
        AllPannels.Add(historyPannel);
        AllPannels.Add(LangPannel);
        AllPannels.Add(StudioPannel);

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Deactivates each listed panel in turn; before OnEnable has run the list is empty and nothing
    /// is hidden.
    /// </summary>
    void DeactiveAllPanel()
    {
        for (int i = 0; i < AllPannels.Count; i++)
        {
            AllPannels[i].SetActive(false);
        }
    }

    public void ShowStatusPannel()
    {
        DeactiveAllPanel();
        statusPannel.SetActive(true);
    }

    public void ShowSettingPannel()
    {
        DeactiveAllPanel();
        settingPannel.SetActive(true);
    }
    
    public void ShowHistoryPannel()
    {
        DeactiveAllPanel();
        historyPannel.SetActive(true);
    }
    
    public void ShowStudioPannel()
    {
        DeactiveAllPanel();
        StudioPannel.SetActive(true);
    }
    
    public void ShowLangPannel()
    {
        DeactiveAllPanel();
        LangPannel.SetActive(true);
    }
}
