namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    /// <summary>
    /// One-shot sound of healing; the scene holds one with its AudioSource.
    /// </summary>
    public class EffectSoundHeal : OneEffectSoundManager<EffectSoundHeal>
    {
    }
}
