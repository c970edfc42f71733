/*
 * Sets the player's Trapped movement state while a collider tagged Player is inside this trigger,
 * and clears it on exit.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using brilerel;
using UnityEngine;
using UnityEngine.UI;

public class TestSlow : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {
            // The state is set on the object GameUtil.GetPlayer returns, not on the colliding
            // object itself.
            GameUtil.GetPlayer().GetComponent<MoveController>().moveStateContext.Trapped = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            GameUtil.GetPlayer().GetComponent<MoveController>().moveStateContext.Trapped = false;
        }
    }
}
