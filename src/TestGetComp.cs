/*
 * Every frame, logs how many RecursiveRecycleGoRoot components sit on this same object.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

public class TestGetComp : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        var getComponent = GetComponents<RecursiveRecycleGoRoot>();
        Debug.Log("getGos"+ getComponent.Length);

    }}
