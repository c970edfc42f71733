using System;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each frame, reads the whole-metre distance, records it as the run's fly distance, and shows it
/// as metres below 1000 or kilometres with one truncated decimal.
/// </summary>
public class DecDistanceShow : MonoBehaviour
{
    
    private Text text; 
    private void Start()
    {
        text = GetComponent<Text>();
    }
    

    void Update()
    {
        int m = GameUtil.GetDistanceInt();
        brilerel.CurrentPlayRecordManager.instance.UpdateFlyDistance(m);
        bool minus = false;
        if (m < 0)
        {
            minus = true;
        }
        m = Math.Abs(m);
        if (m < 1000)
        {
            text.text = m + " m";
        }
        else
        {
            // Example: 2345 gives 2345/1000 = 2 and 345/100 = 3, so "2.3 km". 1050 gives "1.0 km".
            // A negative value is formatted from its absolute value and then prefixed with "-".
            text.text = m / 1000 + "."+ m % 1000/100 + " km";            
        }

        if (minus)
        {
            text.text = "-" + text.text;
        }
    }
}
