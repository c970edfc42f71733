/*
 * Defines skills that share a cooldown-and-cost gate. Use succeeds only when the cooldown has
 * passed and Use_Consume pays the cost; it then records the time and runs UseEffect. Dash and pop
 * both consume 1 from the player's EnegyController and have zero cooldown. Dash sends its record
 * event, score event and sound inside Use_Consume. Pop sends a score event on payment and then,
 * through AsyncUtil, spawns a pop object, collects a wave and plays its sound.
 */
using _11SkyLegend.Scripts.Gameplay.game.common;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;
using _11SkyLegend.Scripts.Gameplay.game.sound;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using DranoVel;
using brilerel.util;
using UnityEngine;
using AsyncUtil = _11SkyLegend.Scripts.Gameplay.game.util.AsyncUtil;
using brilerel;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    public abstract class BaseSkill : ISkill
    {
        private float lastUseTime = 0;

        public bool Use()
        {
            float curTime = UnityEngine.Time.time;
            // The gap must be strictly greater than the cooldown. With a cooldown of 0, a second
            // use in the same frame fails.
            if (curTime - lastUseTime > GetSkillCoolDownTime())
            {
                // The cooldown clock starts only when the cost was actually paid.
                if (Use_Consume())
                {
                    lastUseTime = curTime;
                    UseEffect();

                    return true;
                }
            }

            return false;
        }

        public float GetLeftCoolTime()
        {
            // Goes negative once the skill is ready. For example, a cooldown of 5 used 7 seconds
            // ago gives -2.
            return GetSkillCoolDownTime()- (UnityEngine.Time.time - lastUseTime);
        }

        public abstract bool Use_Consume();
        
        public abstract int GetSkillId();

        public abstract float GetSkillCoolDownTime();

        public abstract void UseEffect();
    }

    public class SkillDash : BaseSkill
    {
        public override int GetSkillId()
        {
            return 1;
        }

        public override float GetSkillCoolDownTime()
        {
            return 0;
        }

        /// <summary>
        /// Dash's effects run in Use_Consume, so nothing remains to do here.
        /// </summary>
        public override void UseEffect()
        {
        }

        private void CreateShield()
        {
            GameObject player = GameUtil.GetPlayer();
            ObjectPool.Instance.GetObj(PrefabConstant.Shield, player.transform.position);
        }

        public override bool Use_Consume()
        {
            bool consume = GameUtil.GetPlayer().GetComponent<EnegyController>().Consume(1);
            if (consume)
            {
                Effect();  
            }

            return consume;
        }

        private static void Effect()
        {
            EventManager.Instance.SendEvent(new RecordEvent(RecordEventType.dash_used));
            EventManager.Instance.SendEvent(new ScoreEvent(ScoreEventType.skill_dash, GameUtil.GetPlayerPos()));
            OneEffectSoundManager<EffectSoundDash>.Instance.Play();
        }
    }


    public class SkillPop : BaseSkill
    {
        private float lastUseTime;

        public override int GetSkillId()
        {
            return 2;
        }

        public override float GetSkillCoolDownTime()
        {
            return 0;
        }

        public override void UseEffect()
        {
            AsyncUtil.Asyn(CreatePop);
        }

        public override bool Use_Consume()
        {
            if (GameUtil.GetPlayer().GetComponent<EnegyController>().Consume(1))
            {
                // The score event goes out only when energy was paid. Unlike dash, no record event
                // is sent here.
                EventManager.Instance.SendEvent(new ScoreEvent(ScoreEventType.skill_pop, GameUtil.GetPlayerPos()));
                return true;
            }
            else
            {
                return false;
            }
        }

        private void CreatePop()
        {
            Transform playerTransform = GameUtil.GetPlayer().transform;
            ObjectPool.Instance.GetObj(SpawnPrefabPath.get(SpawnEnum.Pop), playerTransform.position);
            GenUtil.CollectWave(playerTransform.position, false);
            OneEffectSoundManager<EffectSoundPop>.Instance.Play();
        }
    }
}
