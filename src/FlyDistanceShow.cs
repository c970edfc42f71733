using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the recorded flight distance as plain text.
/// </summary>
public class FlyDistanceShow : MonoSingletion<FlyDistanceShow>
{
    Text text;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        text.text = "" + RecordManager.Instance.distance;
    }
}
