namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    /// <summary>
    /// One-shot sound of a collect wave; the scene holds one with its AudioSource.
    /// </summary>
    public class EffectSoundWave : OneEffectSoundManager<EffectSoundWave>
    {
    }
}
