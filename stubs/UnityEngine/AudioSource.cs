// Stand-in for Unity's AudioSource: holds the clip, volume and playing state (over once a non-looping clip has run its length), and records one-shots with the last one's end; plays no sound.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private float m_Volume = 1f;
        private bool m_Playing;
        private float m_EndsAt;
        private float m_OneShotEndsAt;
        private List<AudioClip> m_OneShots = new List<AudioClip>();

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public bool isPlaying
        {
            get { return m_Playing && (loop || Time.realtimeSinceStartup < m_EndsAt); }
        }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = value < 0f ? 0f : (value > 1f ? 1f : value); }
        }

        public List<AudioClip> OneShots
        {
            get { return m_OneShots; }
        }

        /// <summary>
        /// This is not a Unity member: it gives the last one-shot until its length has passed in
        /// real time, otherwise null.
        /// </summary>
        public AudioClip PlayingOneShot
        {
            get { return Time.realtimeSinceStartup < m_OneShotEndsAt ? m_OneShots[m_OneShots.Count - 1] : null; }
        }

        public void Play()
        {
            m_Playing = clip != null;
            m_EndsAt = m_Playing ? Time.realtimeSinceStartup + clip.length : 0f;
        }

        public void Stop()
        {
            m_Playing = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        /// <summary>
        /// volumeScale is ignored here; Unity multiplies the one-shot's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null)
            {
                Debug.LogWarning("PlayOneShot was called with a null AudioClip.");
                return;
            }
            m_OneShots.Add(clip);
            m_OneShotEndsAt = Time.realtimeSinceStartup + clip.length;
        }
    }
}
