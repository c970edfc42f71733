using _11SkyLegend.Scripts.Gameplay.game.common;
using UnityEngine;

/// <summary>
/// Starts the inherited countdown in Start. When Die is called, it returns this object to the
/// object pool instead of destroying it.
/// </summary>
public class EnegyPartCountDown : CountDownLiftCycle
{
    void Start()
    {
        StartCountDown();
    }
    
    void Update()
    {
    
    }
    public override void Die()
    {
        MonoSingletion<ObjectPool>.Instance.RecycleObj(gameObject);
    }
}
