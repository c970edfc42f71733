/*
 * Drives a physics body toward a target at a speed that drifts between MinSpeed and MaxSpeed. The
 * script sits on a child of the Rigidbody's object. CleanOrInit picks random target and turn
 * speeds and schedules ChangeSpeed through AsyncUtil to pick a new target speed. Each FixedUpdate,
 * while a target is set, turns the body toward it and eases speed toward targetSpeed scaled by
 * speedRatio.
 */
using System;
using _11SkyLegend.Scripts.Gameplay.game.spawn;
using _11SkyLegend.Scripts.Gameplay.game.spawn.@base;
using _11SkyLegend.Scripts.Gameplay.game.util;
using DranoVel;
using UnityEngine;
using UnityEngine.Serialization;

namespace _11SkyLegend.Scripts.Gameplay.game.sprite.move
{
    public class FlowMove:MonoBehaviour,ICleanable
    {
        public Transform target;

        public float MaxSpeed = 192;
        public float MaxRotateSpeed = 8;

        protected Rigidbody m_Rigidbody;
        
        public float MinSpeed;
        public float start_zRotateSpeed;

        public float speedRatio;

        protected float speed;
        protected float zRotateSpeed;

        public float targetSpeed;
        
        public float changeSpeedRate;

        [FormerlySerializedAs("varySpeed")] public Coroutine varySpeedTask;


        protected void Awake()
        {
            m_Rigidbody = transform.parent.GetComponent<Rigidbody>();
        }
        
        void OnEnable()
        {
            CleanOrInit();
        }

        public void SetSpeedRatio(float speedRatio)
        {
            // The ratio peaks in the middle: input 0.5 gives sin(0.5π) + 0.2 = 1.2, while 0 or 1
            // give about 0.2.
            this.speedRatio = (float) Math.Sin(( 1-speedRatio)*Math.PI)+0.2f;
        }

        public void CleanOrInit()
        {
            target = null;
            // Guarded because Awake leaves the field null when the parent has no Rigidbody.
            if (m_Rigidbody!=null)
            {
                m_Rigidbody.velocity = Vector3.zero;
                m_Rigidbody.angularVelocity = Vector3.zero;
                m_Rigidbody.rotation = Quaternion.identity;
            }

            targetSpeed =  UnityEngine.Random.Range(MinSpeed, MaxSpeed);
            zRotateSpeed = UnityEngine.Random.Range(start_zRotateSpeed, MaxRotateSpeed);
            // Speed starts at MinSpeed. Changes are proportional to speed, so a MinSpeed of 0
            // keeps the body still.
            speed =  MinSpeed;

            varySpeedTask = AsyncUtil.ScheduleDo(1,1,ChangeSpeed);
        }

        private void ChangeSpeed()
        {
            targetSpeed = UnityEngine.Random.Range(MinSpeed, MaxSpeed);
        }

        private void FixedUpdate()
        {
            if(target == null)
            {
                // With no target, or after StopMove, this script stops rewriting velocity and
                // rotation.
                return;
            }
            UpdateDirect();
            UpdateSpeed();
        }

        private float GetTargetSpeed()
        {
            return targetSpeed * speedRatio;
        }

        protected void UpdateDirect()
        {
            Vector3 nml = (target.position-transform.position).normalized;
            var angle = VectorUtil.GetZRotateAngle(transform.up , nml);
            m_Rigidbody.angularVelocity  = new Vector3(0f, 0f, angle * Time.deltaTime*zRotateSpeed);
        }

        protected virtual void UpdateSpeed()
        {

            AdjustSpeedTo(GetTargetSpeed(),changeSpeedRate);
            
            m_Rigidbody.velocity =  transform.parent.up * speed;
        }

        public void SetTarget(Transform newTarget,bool force)
        {
            if(newTarget == this.target)
            {
                return;
            }
            if (this.target == null)
            {
                this.target = newTarget;
                Vector3 nml = (target.position-this.transform.position).normalized;
                // The first target snaps the body's up axis toward it, and later targets are
                // reached by gradual turning only.
                m_Rigidbody.transform.up = nml;
                return;
            }
            this.target = newTarget;

        }

        public void CleanSelf()
        {
            CleanOrInit();
        }

        void LerpLookAt()
        {
            var rotation = Quaternion.LookRotation(target.position - transform.position);
            transform.rotation = Quaternion.Lerp(transform.rotation, rotation,Time.deltaTime*speed);
        }

        public void StopMove(float speed)
        {
            // Clearing the target makes FixedUpdate return early, so this script does not apply
            // the speed set here to the Rigidbody.
            this.speed = speed;
            this.target = null;
        }

        void AdjustSpeedTo( float targetSpeed ,float rate)
        {

            if (speed > targetSpeed)
            {
                // Each step changes speed by speed × dt × rate. At 10 heading for 20, with rate 2
                // and dt 0.02, speed becomes 10.4. Steps can overshoot, so speed may swing around
                // the target instead of settling on it.
                speed -= speed * (Time.deltaTime ) * rate;
            }else if (speed < targetSpeed)
            {
                speed += speed * ( Time.deltaTime ) * rate;
            }
            else
            {
                speed = targetSpeed;
            }

        }

    }
}
