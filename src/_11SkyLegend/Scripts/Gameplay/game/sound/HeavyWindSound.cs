/*
 * Heavy-wind loop that fades its clip up to full volume on start and back down to zero on a
 * gradual stop.
 */
using UnityEngine;


namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    public class HeavyWindSound : AudioController
    {
        public AudioClip wind;

        public override void StopSoundGradually()
        {
            FadeToTarget(VolumeZero, ChangeDelta);
        }

        public void StartSoundGradually()
        {
            StartSoundGradually(wind, VolumeFull);
        }
    }
}
