/*
 * Rain loop that fades its clip up to full volume, fades it to zero on a gradual stop, and halts
 * it at once on Stop.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    public class RainSound : AudioController
    {
        public AudioClip rain;

        public override void Stop()
        {
            base.Stop();
            started = false;
        }

        public override void StopSoundGradually()
        {
            FadeToTarget(VolumeZero, ChangeDelta);
        }

        public void StartSoundGradually()
        {
            StartSoundGradually(rain, VolumeFull);
        }
    }
}
