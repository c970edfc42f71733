/*
 * Contract for objects that clear their own state through CleanSelf.
 */
namespace _11SkyLegend.Scripts.Gameplay.game.spawn.@base
{
    public interface ICleanable
    {
        void CleanSelf();
    }
}
