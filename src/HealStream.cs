/*
 * Caches the object named "Player" whenever this effect is enabled.
 */
using UnityEngine;

/// <summary>回复效果的演出</summary>
public class HealStream : MonoBehaviour
{
    private GameObject player;
    private void OnEnable()
    {
        player = GameObject.Find("Player");
    }
}
