/*
 * Contract for objects exposing a parameterless Reset call.
 */
namespace _11SkyLegend.Scripts.Gameplay.game.spawn.@base
{
    public interface IResetable
    {
        void Reset();
    }
}
