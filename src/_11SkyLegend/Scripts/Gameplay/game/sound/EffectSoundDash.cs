namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    /// <summary>
    /// One-shot sound of a dash; the scene holds one with its AudioSource.
    /// </summary>
    public class EffectSoundDash : OneEffectSoundManager<EffectSoundDash>
    {
    }
}
