/*
 * Tracks the fastest flow object acting on the character. FollowFlow keeps whichever active sprite
 * has the higher Rigidbody speed, and raises outForce to that sprite's velocity when the velocity
 * is larger. Each frame the force decays toward zero, and target is placed 100 units from the
 * sprite along the force direction. The sprite is dropped once it deactivates, and Clear resets
 * both the sprite and the force.
 */
using UnityEngine;

/// <summary>人物受到光束冲刷时的对于左右的调整组件</summary>
public class OutForceReceiver : MonoBehaviour
{
    public Vector3 outForce = Vector3.zero;

    private GameObject targetSprite;
    public Transform target;

    void Update()
    {
        if (targetSprite != null && !targetSprite.activeSelf)
        {
            targetSprite = null;
        }

        if (targetSprite == null)
        {
            return;
        }

        AdjustForce();
        AdjustTarget();
    }

    private void AdjustTarget()
    {
        if (targetSprite == null)
        {
            return;
        }

        var position = targetSprite.transform.position + outForce.normalized * 100;
        if (target != null)
        {
            target.position = position;
        }
    }

    private void AdjustForce()
    {
        var direct = outForce.normalized;
        var magnitude = outForce.magnitude;

        // The decay depends on frame rate: at 60 fps, each frame keeps about 97.5% of the
        // magnitude (1 - 1.5/60).
        magnitude = Mathf.Lerp(magnitude, 0, Time.deltaTime * 1.5f);

        outForce = direct * magnitude;
    }

    private void AddOutForce(Vector3 velocity)
    {
        // Only a stronger velocity replaces the stored force, so a weaker flow never cuts the
        // current push short.
        if (velocity.magnitude > outForce.magnitude)
        {
            outForce = velocity;
        }
    }

    public void FollowFlow(GameObject sprite)
    {
        if (targetSprite == null || (!targetSprite.activeSelf))
        {
            targetSprite = sprite;
        }
        else
        {
            if (sprite.GetComponent<Rigidbody>().velocity.magnitude >
                targetSprite.GetComponent<Rigidbody>().velocity.magnitude)
            {
                targetSprite = sprite;
            }
        }

        //记录最大的外力 和 target
        AddOutForce(targetSprite.GetComponent<Rigidbody>().velocity);
    }

    public void Clear()
    {
        targetSprite = null;
        outForce = Vector3.zero;
    }
}
