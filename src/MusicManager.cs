using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;

/// <summary>
/// Plays one music clip at a time on its AudioSource, at the music volume saved in
/// UserSettingManager; a change of that volume is heard at once.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class MusicManager : MonoSingletion<MusicManager>
{
    public AudioClip logo;
    public AudioClip entry;
    public AudioClip main;
    public AudioClip gameOver;

    private AudioSource audioSource;

    public void PlayLogo()
    {
        Play(logo);
    }

    public void PlayEntryMusic()
    {
        Play(entry);
    }

    public void PlayMainMusic()
    {
        Play(main);
    }

    public void PlayGameOver()
    {
        Play(gameOver);
    }

    void Update()
    {
        GetAudioSource().volume = UserSettingManager.Instance.musicVolume;
    }

    private void Play(AudioClip clip)
    {
        AudioSource source = GetAudioSource();
        source.clip = clip;
        source.volume = UserSettingManager.Instance.musicVolume;
        source.Play();
    }

    private AudioSource GetAudioSource()
    {
        if (audioSource == null)
        {
            audioSource = GetComponent<AudioSource>();
        }
        return audioSource;
    }
}
