/*
 * Singleton per type argument that replays the AudioSource on its own object. The source is looked
 * up in Start, so Play needs Start to have run.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    public class OneEffectSoundManager<T> : MonoSingletion<OneEffectSoundManager<T>>
    {
        private AudioSource audioSource;

        void Start()
        {
            audioSource = GetComponent<AudioSource>();
        }

        public void Play()
        {
            audioSource.Play();
        }
    }
}
