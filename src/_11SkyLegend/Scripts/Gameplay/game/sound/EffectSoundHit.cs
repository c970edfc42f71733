namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    /// <summary>
    /// One-shot sound of a hit on the player; the scene holds one with its AudioSource.
    /// </summary>
    public class EffectSoundHit : OneEffectSoundManager<EffectSoundHit>
    {
    }
}
