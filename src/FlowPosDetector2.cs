/*
 * Each frame scans every FlowPos under GameUtil.GetZenWorldGen() for the one just above this
 * object. The first candidate above is taken without a distance test; later ones replace it only
 * when they are lower and more than minDistance (50) away.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

public class FlowPosDetector2 : MonoBehaviour
{
    private int minDistance = 50;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        FindNextFlowPos();
    }

    FlowPos FindNextFlowPos()
    {

        // The children are fetched again every frame, so newly spawned positions are seen at once.
        FlowPos[] allContainer = GameUtil.GetZenWorldGen().GetComponentsInChildren<FlowPos>();
        FlowPos result = null;
        for (int i = 0; i < allContainer.Length; i++)
        {
            FlowPos c = allContainer[i];

            if (c.transform.position.y > transform.position.y)
            {
                if (result == null)
                {
                    result = c;
                }
                if (c.transform.position.y < result.transform.position.y && Vector2.Distance(c.transform.position, transform.position) > minDistance)
                {
                    result = c;
                }
            }
        }
        return result;
    }
}
