namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    /// <summary>
    /// One-shot sound of a pop; the scene holds one with its AudioSource.
    /// </summary>
    public class EffectSoundPop : OneEffectSoundManager<EffectSoundPop>
    {
    }
}
