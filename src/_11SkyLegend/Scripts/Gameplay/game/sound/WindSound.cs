/*
 * Light-wind loop that fades its clip up to FullSound instead of full volume, and fades it to zero
 * on a gradual stop.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    public class WindSound : AudioController
    {

        /// <summary>
        /// Upper volume for this loop, 0.4 by default, passed as the fade target in
        /// StartSoundGradually.
        /// </summary>
        public float FullSound = 0.4f;
        
         public AudioClip wind;

        
        public void StartSoundGradually()
        {
            StartSoundGradually(wind, FullSound);
        }

        public override void StopSoundGradually()
        {
            FadeToTarget(VolumeZero, ChangeDelta);
        }
    }
}
