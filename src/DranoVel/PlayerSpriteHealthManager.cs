/*
 * Player health component. Enabling it refills health to the upgraded maximum and looks up four
 * limb objects by name. Damage clears the score multiplier, records an injury event, clamps health
 * at zero, calls Die at zero and plays the fog, shake and hit sound. recover heals one point per
 * unit and turns any healing past the maximum into energy charge, while recoverNoCharge drops that
 * excess. recoverDot adds up fractional healing and heals one whole point through recover.
 */
using _11SkyLegend.Scripts;
using _11SkyLegend.Scripts.Gameplay;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;
using _11SkyLegend.Scripts.Gameplay.game.sound;
using _11SkyLegend.Scripts.Gameplay.game.util;
using _11SkyLegend.Scripts.Gameplay.store;
using Endless_Missiles.Scripts.Gameplay.ui.joystick;
using UnityEngine;
using brilerel;

namespace DranoVel
{
    public class PlayerSpriteHealthManager : SpriteHealthManager
    {
        private EnegyController m_EnegyController;

        private GameObject frontRightPart;
        private GameObject frontLeftPart;
        private GameObject backRightPart;
        private GameObject backLeftPart;
        public float currentDotHealth { get; private set; }

        public float GetHealthRatio(int offset)
        {
            // Both values are cast to float so the ratio keeps its fraction. For example, 2 of 4
            // health gives 0.5 rather than 0.
            return (float)health / (float)GetMaxHealth();
        }

        public void OnEnable()
        {
            // Health is reset on each enable, so a player reactivated after Die starts with full
            // health.
            health = GetMaxHealth();

            m_EnegyController =
                this.GetComponentInChildren<EnegyController>();
            // GameObject.Find searches only active objects by name. AttachEffect uses these four
            // objects as parents for the trail effect.
            frontRightPart = GameObject.Find("IK2_Right");
            frontLeftPart = GameObject.Find("IK2_Left");
            backRightPart = GameObject.Find("Tail_Right");
            backLeftPart = GameObject.Find("Tail_Left");
        }


        private void increaseHealth()
        {
            recoverDot(0.01f);
        }

        public override void OnDamage(int damage, Vector3 point)
        {
            // The multiplier is cleared and the injury is recorded on every hit, including a hit
            // of zero damage.
            MonoSingletion<RoundScoreManager>.Instance.ClearMulti();
            MonoSingletion<EventManager>.Instance.SendEvent(new RecordEvent(RecordEventType.injured));
            health -= damage;
            if (health < 0)
            {
                health = 0;
            }

            if (health == 0)
            {
                Die();
            }

            // The hit effect still plays after Die has run on a killing blow.
            OnDamageEffect(point);
        }

        public int GetHealth()
        {
            return health;
        }

        public int GetMaxHealth()
        {
            return UpgradableDataProvider.Instance.GetMaxHealth();
        }


        /**
         * 治疗
         */
        public override void recover(int count)
        {
            // The heal sound plays once per call, however large count is and even if every point
            // goes to energy.
            MonoSingletion<OneEffectSoundManager<EffectSoundHeal>>.Instance.Play();


            // This runs count times, and zero or negative counts do nothing. Each point below the
            // maximum adds one health and returns one object tagged damageTrail to the pool. Each
            // point at the maximum charges energy by one instead. For example, with health 2 of 3
            // and count 3, health becomes 3 and Charge(1) is called twice.
            while (count-- > 0)
            {
                if (health < GetMaxHealth())
                {
                    health++;
                    GameObject damageTrail = GameObject.FindGameObjectWithTag("damageTrail");
                    if (damageTrail != null)
                    {
                        MonoSingletion<ObjectPool>.Instance.RecycleObj(damageTrail);
                    }
                }
                else
                {
                    m_EnegyController.Charge(1);
                }
            }
        }

        public void recoverDot(float dot)
        {
            // At full health the partial progress is thrown away, so healing does not build up
            // while health is full.
            if (health == GetMaxHealth())
            {
                currentDotHealth = 0;
            }
            else
            {
                currentDotHealth += dot;

                // The accumulator must go strictly above 1. Once it does, one point is healed
                // through recover, with its sound and possible charge, and any remainder is
                // dropped. At 0.01 per call this takes about a hundred calls.
                if (currentDotHealth > 1f)
                {
                    recover(1);
                    currentDotHealth = 0f;
                }
            }
        }

        public void recoverNoCharge(int count)
        {
            // Unlike recover, this plays no sound, and points beyond the maximum are lost instead
            // of becoming charge.
            while (count-- > 0)
            {
                if (health < GetMaxHealth())
                {
                    health++;
                    GameObject damageTrail = GameObject.FindGameObjectWithTag("damageTrail");
                    if (damageTrail != null)
                    {
                        MonoSingletion<ObjectPool>.Instance.RecycleObj(damageTrail);
                    }
                }
            }
        }


        private void OnDamageEffect(Vector3 point)
        {
            DisparseEffect(point);
            MonoSingletion<OneEffectSoundManager<EffectSoundHit>>.Instance.Play();
        }

        private void DisparseEffect(Vector3 point)
        { 
            // The camera shakes, and a DamageFog effect is taken from the pool under the shared
            // holder at the hit point.
            SceneSingleton<CameraEffet>.Instance.AsynShake();

            MonoSingletion<ObjectPool>.Instance.GetObj(GameUtil.GetHolder().transform, point,
                PrefabConstant.DamageFog);
            
        }
        

        private void AttachEffect(Vector3 point)
        {
            GameObject effect = MonoSingletion<ObjectPool>.Instance.GetObj(
                this.gameObject.transform,
                Vector3.zero,
                PrefabConstant.DamageTrail
            );
            effect.transform.localPosition = Vector3.zero;
            // The hit point picks the limb. A negative y selects a front part and a positive x
            // selects a right part, so (1, -1) goes to frontRightPart. Setting transform.parent
            // keeps the effect's current world position.
            if (point.y < 0)
            {
                if (point.x > 0)
                {
                    effect.transform.parent = frontRightPart.transform;
                }
                else
                {
                    effect.transform.parent = frontLeftPart.transform;

                }
            }
            else
            {
                if (point.x > 0)
                {
                    effect.transform.parent = backRightPart.transform;
                }
                else
                {
                    effect.transform.parent = backLeftPart.transform;
                }
            }
        }

        public override void Die()
        {
            var instance = BackGroundInit.Instance.Test;
            // Order: the game is ended first, then movement is stopped, and the player object is
            // deactivated last.
            MonoSingletion<GameManager>.Instance.GameOver();
            PlayerController.Instance.m_SpriteActManager.StopMove();
            this.gameObject.SetActive(false);
        }
    }
}
