/*
 * Steers a rigidbody bird toward either an exact target or a drifting point near a follow target,
 * and sets its velocity along its own up axis each physics step. Start creates a separate helper
 * object. A coroutine moves that helper once a second to a random spot within 20 units of
 * flowTarget in the XY plane. FixedUpdate drops an exact target that has been deactivated and
 * turns toward the exact target or else the helper. It then sets speed: full speed for an exact
 * target, otherwise faster the farther away the helper is. OnDestroy removes the helper object.
 */
using System.Collections;
using _11SkyLegend.Scripts;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

public class SmallBirdController : MonoBehaviour
{
    private Rigidbody m_Rigidbody;
    private bool active;
    private float speed;
    private readonly float MaxSpeed = 60;
    private readonly float MinSpeed = 19.2f;
    private Transform flowTarget;
    public Transform ExactTarget;
    public bool QuaternionType;
    public float zRotateSpeed = 2.5f;


    private void Start()
    {
        var followObject = new GameObject("follow_with_diff");

        var comp = followObject.AddComponent<PlayerTracker>();
        comp.no_diff = true;
        follow_with_diff = comp.transform;

        m_Rigidbody = GetComponent<Rigidbody>();
        AsyncUtil.ScheduleDo(1f, 1f, RandomRotate);

        StartCoroutine(UpdatePosition());
    }

    private IEnumerator UpdatePosition()
    {
        while (true)
        {
            // The int overload of Random.Range excludes its upper bound, so this waits one second
            // every time.
            yield return new WaitForSeconds(Random.Range(1, 2));
            var random = Random.insideUnitCircle;
            // flowTarget must be set through SetFlowTarget before this first runs.
            follow_with_diff.position = flowTarget.position + new Vector3(random.x, random.y) * 20f;

        }
    }
    
    private void RandomRotate()
    {
        zRotateSpeed = Random.Range(2.5f, 4f);
    }

    Transform follow_with_diff;
    private void FixedUpdate()
    {
        if (flowTarget == null && ExactTarget == null)
            return;
        CheckedExactTarget();
        UpdateDirect();
        UpdateSpeed();
    }

    private void CheckedExactTarget()
    {
        if (ExactTarget == null) return;
        if (!ExactTarget.gameObject.activeSelf)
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
            DirectUp(follow_with_diff);
    }


    private void DirectUp(Transform target)
    {
        var toTargetDirection = (target.position - transform.position).normalized;
        var zRotateAngle = VectorUtil.GetZRotateAngle((Vector2) transform.up, (Vector2) toTargetDirection);

        // The turn rate is proportional to the angle to the target, scaled by zRotateSpeed and the
        // frame time.
        m_Rigidbody.angularVelocity = new Vector3(0, 0, zRotateAngle * Time.deltaTime * zRotateSpeed);

        // When set, the angular velocity is discarded and the rotation is instead eased toward
        // facing the target.
        if (QuaternionType)
        {
            m_Rigidbody.angularVelocity = Vector3.zero;
            var quaternion = Quaternion.LookRotation(target.position - transform.position,
                Vector3.up);
            m_Rigidbody.rotation = Quaternion.Lerp(transform.rotation,
                quaternion, Time.deltaTime * zRotateSpeed);
        }
    }

    private void UpdateSpeed()
    {
        var distanceToTarget = 0f;
        if (ExactTarget != null)
        {
            speed = MaxSpeed;
        }
        else
        {
            distanceToTarget = Vector3.Distance(follow_with_diff.position,  transform.position);
            // Mathf.Lerp clamps its factor, so speed runs from 19.2 at distance 0 up to 60 at 50
            // or more. At distance 25 it is 19.2 + 0.5 × 40.8 = 39.6.
            speed = Mathf.Lerp(MinSpeed, MaxSpeed, distanceToTarget / 50);
        }

        // Velocity always points along the bird's up axis, so all steering comes from rotation.
        m_Rigidbody.velocity = transform.up * speed;
    }

    private void OnDestroy()
    {
        if (follow_with_diff != null)
        {
            Destroy(follow_with_diff.gameObject);
        }
    }

    public void SetFlowTarget(GameObject other)
    {
        this.flowTarget = other.transform;
    }

    public void SetExactTarget(GameObject other)
    {
        // An existing exact target is kept; ClearExactTarget must run before a new one can be set.
        if (ExactTarget != null)
        {
            return;
        }

        this.ExactTarget = other.transform;
    }

    public void ClearExactTarget()
    {
        this.ExactTarget = null;
    }
}
