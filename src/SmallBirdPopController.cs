/*
 * Spawns a pop effect from the object pool when a collider tagged Ghost touches this trigger, with
 * a cooldown between pops. Enter and Stay both try to pop, so a ghost that stays inside pops again
 * once the cooldown runs out.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

public class SmallBirdPopController : MonoBehaviour
{
    public float countingDown;
    public float MaxCountDownTime = 20;
    SmallBirdController controller;

    // Use this for initialization
    private void Start()
    {
        controller = GetComponentInParent<SmallBirdController>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Ghost"))
        {
            Pop();
        }
    }

    private void Update()
    {
        // Counts down each frame and stops at zero.
        countingDown -= Time.deltaTime;
        if (countingDown < 0) countingDown = 0;
    }

    private void Pop()
    {
        // Ignored until the cooldown is nearly over; each pop resets it to MaxCountDownTime, 20
        // seconds by default.
        if (countingDown > .1)
            return;
        var from = transform;
        var poolManager = MonoSingletion<ObjectPool>.Instance;
        poolManager.GetObj(from, from.position, SpawnPrefabPath.get(SpawnEnum.Pop));
        countingDown = MaxCountDownTime;
    }

    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Ghost"))
        {
            Pop();
        }
    }
}
