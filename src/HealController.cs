/*
 * When the Player-tagged collider stays in this trigger, Heal spawns a HealStream prefab here if
 * three things hold: the cooldown has run out, the player is below max health, and the player is
 * within HealDistance. Update counts the cooldown down to zero, and each heal resets it to
 * MaxCountDownTime.
 */
using DranoVel;
using UnityEngine;

/// <summary>我是用来自动恢复Player的HP的</summary>
public class HealController : MonoBehaviour
{
    private GameObject player;
    public float HealDistance = 20;
    public float MaxCountDownTime = 20;
    public float countingDown = 0;

    private void Start()
    {
        // Replaces any Inspector value with 20 at Start.
        HealDistance = 20;
        player = GameObject.Find("Player");
    }

    private void Update()
    {
        countingDown -= Time.deltaTime;
        if (countingDown < 0)
        {
            countingDown = 0;
        }
    }

    private void Heal()
    {
        // Testing against 0.1 rather than 0 lets a heal fire in the last tenth of a second of the
        // cooldown.
        if (countingDown > 0.1)
        {
            return;
        }
        
        if (player.GetComponent<PlayerSpriteHealthManager>().GetHealth() >= player.GetComponent<PlayerSpriteHealthManager>().GetMaxHealth())
        {
            return;
        }
        if ((player.transform.position - transform.position).magnitude < HealDistance)
        {
            MonoSingletion<ObjectPool>.Instance.GetObj(transform, transform.position,
                "Prefabs/Gameplay/03.Items/HealStream");
            countingDown = MaxCountDownTime;
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Heal();
        }
    }
}
