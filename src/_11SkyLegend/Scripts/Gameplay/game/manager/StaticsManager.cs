/*
 * Declares an empty singleton component with no behaviour.
 */
namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    public class StaticsManager : MonoSingletion<StaticsManager>
    {
    }
}
