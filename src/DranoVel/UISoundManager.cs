/*
 * Plays UI sound effects through one AudioSource, kept on a single instance that survives scene
 * loads. Each PlaySound call starts a coroutine. The coroutine caps how many copies of the same
 * Sound overlap, divides the volume by how many are playing, and frees the slot once part of the
 * clip has played.
 */
using System.Collections;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;
using UnityEngine.Serialization;

namespace DranoVel {
    
    [RequireComponent(typeof(AudioSource))]
    public class UISoundManager : MonoBehaviour {

        #region INSTANCE
        public static UISoundManager Instance { get; private set; }
        void Awake() {
            // A manager created later destroys its own GameObject at once, so the first instance
            // and its AudioSource stay in use.
            if (Instance) {
                DestroyImmediate(gameObject);
                return;
            }
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        #endregion

        #region MEMBER VALUES
        /// <summary>
        /// The limit applies to each Sound object on its own, checked against that Sound's
        /// simultaneousPlayCount.
        /// </summary>
        [Header("Max number allowed of same sounds playing together")]
        public int maxSimultaneousSounds = 7;

        public Sound button;
        [FormerlySerializedAs("snd_pic")] public Sound photo;
        #endregion

        #region PLAY SOUND
        public void PlaySound(Sound sound, bool autoScaleVolume = true, float maxVolumeScale = 1f) {
            StartCoroutine(CRPlaySound(sound, autoScaleVolume, maxVolumeScale));
        }
        private IEnumerator CRPlaySound(Sound sound, bool autoScaleVolume = true, float maxVolumeScale = 1f) {
            // Calls over the limit are dropped, not queued.
            if (sound.simultaneousPlayCount >= maxSimultaneousSounds) {     //max play limit reach
                yield break;
            }
            sound.simultaneousPlayCount++;
            
            float volume = maxVolumeScale;
            // For example, with maxVolumeScale 1 the third overlapping play has count 3 and volume
            // 1/3. Earlier plays keep the volume they started with.
            if (autoScaleVolume && sound.simultaneousPlayCount > 0) {       //scaled volume base on count
                volume = volume / sound.simultaneousPlayCount;
            }
            
            AudioSource.PlayOneShot(sound.clip, volume);    //play sound one shot

            // The slot is freed after 70% of the clip, so a 2 s clip frees it at 1.4 s and a new
            // play may overlap its tail.
            float delay = sound.clip.length * 0.7f;
            yield return new WaitForSeconds(delay);

            sound.simultaneousPlayCount--;
        }
        #endregion

        #region AUDIO SOURCE
        private AudioSource audioSource;
        public AudioSource AudioSource {
            get {
                // Looks up the component once and caches it; RequireComponent keeps one on the
                // object.
                if (!audioSource) {
                    audioSource = GetComponent<AudioSource>();
                }
                return audioSource;
            }
        }
        #endregion

        /// <summary>
        /// 音效class
        /// </summary>
        [System.Serializable]
        public class Sound {
            public AudioClip clip;
            /// <summary>
            /// A runtime counter shared by every play of this Sound object.
            /// </summary>
            [HideInInspector]
            public int simultaneousPlayCount;     //play count
        }

        /// <summary>
        /// Passes the slider value unchanged to UserSettingManager and does not touch the
        /// AudioSource here.
        /// </summary>
        public void SetVolumn(float soundSliderValue) {
            UserSettingManager.Instance.SetSoundVolue(soundSliderValue);
        }
    }
}
