/*
 * Steers a physics body toward the player once the player enters its trigger. The script sits on a
 * child whose parent holds the Rigidbody and an optional GhostCountDown. SetTarget starts the
 * chase, moves the body under the holder object and starts the effects and countdown. Each
 * FixedUpdate then turns the body toward the target and raises its speed toward MaxSpeed. It turns
 * by angular velocity or, with QuaternionType, by blended rotation. OnEnable and CleanSelf restore
 * the start state.
 */
using _11SkyLegend.Scripts.Gameplay.game.common;
using _11SkyLegend.Scripts.Gameplay.game.spawn.@base;
using _11SkyLegend.Scripts.Gameplay.game.util;
using DranoVel;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.sprite.move
{
    public class AttractMove:MonoBehaviour,ICleanable
    {
        public Transform target;

        public float MaxSpeed = 192;
        public float MaxRotateSpeed = 8;
        
        public float accelerate = 0.1f;
        public float rotateAccelerate = 0.1f;

        protected Rigidbody m_Rigidbody;

        protected bool active;

        public float DetectRadius = 15;
        public float start_speed;
        public float start_zRotateSpeed;

        public float accelerateMultip;

        public float zRotateSpeed4Show;

        public GameObject EffectObj;
        protected float speed;
        protected float zRotateSpeed;

        public bool QuaternionType;

        public GhostCountDown ghostCountDown;

        protected void Awake()
        {
            m_Rigidbody = transform.parent.GetComponent<Rigidbody>();
            // The trigger radius is four times DangerDector.distance, which sets the sensing
            // range.
            GetComponent<SphereCollider>().radius = DangerDector.distance*4;
            ghostCountDown = transform.parent.GetComponent<GhostCountDown>();
        }
        
        void OnEnable()
        {
            CleanOrInit();
        }

        public void CleanOrInit()
        {
            active = false;
            target = null;
            // Zeroing motion and restoring start speeds lets a re-enabled or cleaned object begin
            // its chase from the same state.
            m_Rigidbody.velocity =  Vector3.zero;
            m_Rigidbody.angularVelocity  =  Vector3.zero;
            m_Rigidbody.rotation = Quaternion.identity;


            speed =  start_speed;
            zRotateSpeed = start_zRotateSpeed;

            ghostCountDown = transform.parent.GetComponent<GhostCountDown>();
        }

        private void FixedUpdate()
        {
            if (active)
            {
                // When active but without a target, this script leaves the body's velocity
                // unchanged.
                if(target == null)
                {
                    return;
                }
                UpdateDirect();
                UpdateSpeed();
            }
        }

        protected void UpdateDirect()
        {
            if (zRotateSpeed<MaxRotateSpeed)
            {
                // Turn rate grows by rotateAccelerate per second up to MaxRotateSpeed, and a value
                // above the cap is cut back at once.
                zRotateSpeed+=rotateAccelerate * Time.deltaTime;
                zRotateSpeed = Mathf.Clamp(zRotateSpeed,0,MaxRotateSpeed);
            }else if (zRotateSpeed>MaxRotateSpeed)
            {
                zRotateSpeed = MaxRotateSpeed;
            }
            
            Vector3 nml = (target.position-transform.position).normalized;
            var angle = VectorUtil.GetZRotateAngle(transform.up , nml);
            // The Z spin scales with the angle GetZRotateAngle returns, so turning slows as the
            // body lines up with the target.
            m_Rigidbody.angularVelocity  = new Vector3(0f, 0f, angle * Time.deltaTime*zRotateSpeed);


            if (QuaternionType)
            {
                m_Rigidbody.angularVelocity = Vector3.zero;
                // Down is the up hint, and each step blends from the parent's rotation.
                var quaternion = Quaternion.LookRotation(target.position-transform.position,Vector3.down);
                m_Rigidbody.rotation = Quaternion.Lerp(transform.parent.rotation, quaternion, Time.deltaTime*zRotateSpeed);
            }

            zRotateSpeed4Show = zRotateSpeed;
        }

        protected virtual void UpdateSpeed()
        {
            if (speed>MaxSpeed)
            {
                speed = MaxSpeed;
            }else if (speed<MaxSpeed)
            {
                if (speed<0.000001)
                {
                    // A near-zero speed is raised to 1, because the growth below is proportional
                    // to speed and could never leave zero.
                    speed = 1;
                }
                if (accelerateMultip>0.000001)
                {
                    // Growth is proportional to speed. At 10, with accelerateMultip 0.5 and a 0.02
                    // step, speed becomes 10 + 10 × 1.5 × 0.02 = 10.3.
                    speed += speed * (1 + accelerateMultip) * Time.deltaTime;
                }
                else
                {
                    speed += accelerate *Time.deltaTime;
                }
                speed = Mathf.Clamp(speed,0,MaxSpeed);
            }
            
       
   
            // Velocity follows the parent's up axis, or its forward axis in QuaternionType mode,
            // to match how each mode rotates.
            m_Rigidbody.velocity =  transform.parent.up * speed; 
            if (QuaternionType)
            {
                m_Rigidbody.velocity =  transform.parent.forward * speed; 
            }
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.CompareTag("Player"))
            {
                SetTarget(other.transform);
            }
        }

        void CountDownLifeCycle()
        {
            if (ghostCountDown != null)
            {
                ghostCountDown.StartCountDown();
            }
        }

        public void SetTarget(Transform newTarget)
        {
            // Setting the same target again returns early, so repeated trigger hits do not restart
            // the effects or the countdown.
            if(newTarget == this.target)
            {
                return;
            }

            // Passing true includes inactive trails, which are the ones this turns on.
            var trailRenderers = GetComponentsInChildren<TrailRenderer>(true);
            foreach (var c in trailRenderers)
            {
                c.gameObject.SetActive(true);//开启拖尾
            }
          m_Rigidbody.transform.parent = GameUtil.GetHolder().transform;
            this.target = newTarget;
            active = true;
            PlayActiveEffect();
            CountDownLifeCycle();
            Set2Holder();
            
            Vector3 nml = (target.position-this.transform.position).normalized;

            // Facing the target at once means the chase starts without a first turn.
            m_Rigidbody.transform.up = nml;
        }

        void Set2Holder()
        {
            m_Rigidbody.transform.SetParent(GameUtil.GetHolder().transform);
        }

        public void PlayActiveEffect()
        {
            if (EffectObj!=null)
            {
                EffectObj.SetActive(true);
                EffectObj.GetComponent<ParticleSystem>().Play();
            }
        }

        private void OnDrawGizmos()
        {
            Gizmos.DrawWireSphere(transform.position,(DetectRadius));
        }

        /// <summary>
        /// Cleanup for ICleanable only restores the start state. Trails and EffectObj turned on by
        /// SetTarget stay active.
        /// </summary>
        public void CleanSelf()
        {
            CleanOrInit();
        }

        void LerpLookAt()
        {
            var rotation = Quaternion.LookRotation(target.position - transform.position);
            transform.rotation = Quaternion.Lerp(transform.rotation, rotation,Time.deltaTime*speed);
        }
    }
}
