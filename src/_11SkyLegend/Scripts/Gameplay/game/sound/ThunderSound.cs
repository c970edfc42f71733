/*
 * Plays random thunder clips while the weather is active. StartSound raises the fade target and,
 * if nothing is running yet, schedules OneThunder through AsyncUtil. Each OneThunder queues one
 * thunder after a random delay and records that coroutine in thunderTask. StopSoundGradually fades
 * out, then stops and forgets every recorded coroutine.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    public class ThunderSound: AudioController
    {
        public AudioClip[] thunders;
        private List<Coroutine> thunderTask = new List<Coroutine>();
        public float Volume = VolumeFull;

        public void StartSound()
        {
            FadeToTarget(Volume, ChangeDelta);
            // A non-empty list means thunder is already scheduled, so a repeat call only resets
            // the fade target.
            if (thunderTask.Count!=0)
            {
                return;
            }
            AsyncUtil.ScheduleDoWithRef(5f, 
                15f, OneThunder, thunderTask);
        }

        public override void StopSoundGradually()
        {
            FadeToTarget(VolumeZero, ChangeDelta);
            if (thunderTask.Count ==0)
            {
                return;
            }
            foreach (var task in thunderTask)
            {
                AsyncUtil.StopCoroutine(task);
            }
            
            thunderTask.Clear();
        }

        private  void OneThunder()
        {
            var coroutine = AsyncUtil.Delay(MathUtil.Range(1,10), OneThunderNow);
            // The handle is kept so StopSoundGradually can cancel a thunder that has not sounded
            // yet.
            thunderTask.Add(coroutine);
        }

        private void OneThunderNow()
        {
            int randomInt = MathUtil.Rnd(thunders.Length);
            // PlayOneShot overlaps with any clip already playing and is scaled by the source's
            // current, faded volume.
            audioSource.PlayOneShot(thunders[randomInt]);
        }
    }
}
