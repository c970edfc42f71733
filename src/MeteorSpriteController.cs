/*
 * Launches a meteor. Fire sets the Rigidbody velocity to speed along the normalized direction.
 * After lifeTime the meteor stops and deactivates, and one second later RootRecycleSelf is called.
 * CleanSelf is overridden to do nothing.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;


/// <inheritdoc />
public class MeteorSpriteController : RecursiveRecycleGoRoot
{
    public int speed = 10;
    public float lifeTime = 10;

    public void Fire(Vector3 direct)
    {
        GetComponent<Rigidbody>().velocity = direct.normalized * speed;
        AsyncUtil.Delay(lifeTime, StopMotion);
        AsyncUtil.Delay(lifeTime + 1, RootRecycleSelf);
    }

    public override void CleanSelf()
    {
    }

    public void StopMotion()
    {
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        gameObject.SetActive(false);
    }
}
