using brilerel;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each frame, copies the current run's fly_distance value into the Text component on this object.
/// </summary>
public class CurrentPlayDataShowDistance : MonoBehaviour
{

    private Text text;
    private void Start()
    {
        text = GetComponent<Text>();
    }
    
    
    void Update()
    {
        text.text = CurrentPlayRecordManager.instance.fly_distance + "";
    }
}
