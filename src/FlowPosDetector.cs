/*
 * Steers a FlowMove under the parent toward the nearest FlowPos ahead. Candidates enter the list
 * through OnEnable, which adds GameUtil.GetFarAway(), and through triggers tagged FlowPos. On
 * every physics step FindNextPos drops entries that are gone, inactive, within minDistance or
 * below this object, and returns the lowest remaining one above, which becomes the FlowMove
 * target.
 */
using _11SkyLegend.Scripts.Gameplay.game.sprite.move;
using _11SkyLegend.Scripts.Gameplay.game.util;
using System.Collections.Generic;
using UnityEngine;

public class FlowPosDetector : MonoBehaviour
{
    private int minDistance = 50;
    List<FlowPos> poses = new List<FlowPos>();
    private void FixedUpdate()
    {
        FlowPos target = FindNextPos();
        if (target == null)
        {
            return;
        }

        // GetComponentInChildren on the parent searches the parent and all its descendants,
        // including this object's own branch.
        if (transform.parent.GetComponentInChildren<FlowMove>() != null)
        {
            transform.parent.GetComponentInChildren<FlowMove>().SetTarget(target.transform, false);
        }
    }

    private void OnEnable()
    {
        poses.Add(GameUtil.GetFarAway());
    }

    FlowPos FindNextPos()
    {
        FlowPos result = null;
        List<FlowPos> shouldRemove = new List<FlowPos>();
        for (int i = 0; i < poses.Count; i++)
        {
            FlowPos c = poses[i];

            if (c == null || !c.gameObject.activeSelf)
            {
                shouldRemove.Add(c);
            }
            else if (Vector2.Distance(c.transform.position, transform.position) < minDistance)
            {
                shouldRemove.Add(c);
            }
            else if(c.transform.position.y < transform.position.y)
            {
                shouldRemove.Add(c);
            }
            else
            {
                if (result == null)
                {
                    result = c;
                }

                if (c.transform.position.y > transform.position.y
                    && c.transform.position.y < result.transform.position.y
                    && Vector2.Distance(c.transform.position, transform.position) > minDistance)
                {
                    result = c;
                }
            }
        }

        // Removal waits for this second loop so the index-based scan is not disturbed; a dropped
        // entry comes back only through a new trigger.
        for (int i = 0; i < shouldRemove.Count; i++)
        {
            poses.Remove(shouldRemove[i]);
        }

        return result;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("FlowPos"))
        {
            poses.Add(other.gameObject.GetComponent<FlowPos>());
        }
    }
}
