/*
 * A bird mover built on AttractMove. It chases an exact target while that target is active in the
 * hierarchy, otherwise follows flowTarget, and paces itself against the player's speed. Start
 * looks up the object named Player and starts a coroutine that picks a new maximum turn rate
 * between 8 and 16 every second. Each physics step first drops a deactivated exact target, then
 * sets speed and turns toward the chosen target. It does nothing while both targets are empty.
 */
using System.Collections;
using _11SkyLegend.Scripts;
using _11SkyLegend.Scripts.Gameplay.game.sprite.move;
using _11SkyLegend.Scripts.Gameplay.game.util;
using brilerel;
using UnityEngine;

public class SmallBirdMoveController : AttractMove
{
    private Transform player;
    public Transform ExactTarget;
    public Transform flowTarget;

    private void Start()
    {
        // Needs an object named Player with a Rigidbody in the scene, since UpdateSpeed reads its
        // velocity.
        player = GameObject.Find("Player").transform;
        StartCoroutine(RandomRotate());
    }

    private IEnumerator RandomRotate()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            MaxRotateSpeed = Random.Range(8f, 16f);

        }
    }

    void Update()
    {
    }

    private void FixedUpdate()
    {
        CheckedExactTarget();
        if (flowTarget == null && ExactTarget == null)
            return;
        UpdateSpeed();
        UpdateDirect();
    }

    protected override void UpdateSpeed()
    {
        // The base calculation runs first and is then overwritten below.
        base.UpdateSpeed();
        if (ExactTarget != null)
        {
            // Chasing an exact target runs 10 faster than the player, without the MaxSpeed cap,
            // and sets the velocity here.
            speed = player.GetComponent<Rigidbody>().velocity.magnitude + 10;
            m_Rigidbody.velocity = transform.up * speed;
        }
        else
        {
            var distanceToTarget = (transform.position - flowTarget.transform.position).magnitude;
            // Distance bands: within 10 it matches the player, between 10 and 30 it exceeds the
            // player by 10, otherwise it uses MaxSpeed. For example, a player at 25 and a distance
            // of 20 give 35 before the cap. This branch only stores speed and does not set the
            // velocity.
            if (distanceToTarget <= 10)
            {
                speed = player.GetComponent<Rigidbody>().velocity.magnitude;
            }
            else if (distanceToTarget > 10 && distanceToTarget < 30)
            {
                speed = player.GetComponent<Rigidbody>().velocity.magnitude + 10;
            }
            else
            {
                speed = MaxSpeed;
            }

            if (speed > MaxSpeed)
            {
                speed = MaxSpeed;
            }
        }
    }

    private void CheckedExactTarget()
    {
        if (ExactTarget == null) return;
        if (!ExactTarget.gameObject.activeInHierarchy)
        {
            ExactTarget = null;
        }
    }

    private void UpdateDirect()
    {
        if (ExactTarget != null)
        {
            DirectUp(ExactTarget);
        }
        else
            DirectUp(flowTarget);
    }


    private void DirectUp(Transform target)
    {
        // Copies the randomised maximum into the turn rate used below.
        zRotateSpeed = MaxRotateSpeed;
        var toTargetDirection = (target.position - transform.position).normalized;

        var zRotateAngle = VectorUtil.GetZRotateAngle((Vector2) transform.up, (Vector2) toTargetDirection);

        m_Rigidbody.angularVelocity = new Vector3(0, 0, zRotateAngle * Time.deltaTime * zRotateSpeed);

        if (QuaternionType)
        {
            m_Rigidbody.angularVelocity = Vector3.zero;
            var quaternion = Quaternion.LookRotation(target.position - transform.position,
                Vector3.forward);
            // This path blends from the parent's rotation, so the bird needs a parent transform.
            m_Rigidbody.rotation = Quaternion.Lerp(transform.parent.rotation,
                quaternion, Time.deltaTime * zRotateSpeed);
        }
    }


    public void SetTarget(GameObject other)
    {
        this.active = true;
        this.flowTarget = other.transform;
    }

    public void SetExactTarget(GameObject other)
    {
        // Keeps an existing exact target until ClearExactTarget runs.
        if (ExactTarget != null)
        {
            return;
        }

        this.active = true;
        this.ExactTarget = other.transform;
    }

    public void ClearExactTarget()
    {
        this.ExactTarget = null;
    }
}
