/*
 * Abstract base that InteractController calls for each gesture. Each strategy also reports its
 * ControllStratType.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.interact.strat
{
    public abstract class IControlStrat
    {
        public enum ControllStratType
        {
            Pausable_base,
            SwipeFire,
            SwipeDash,
        }

        public abstract void OnTouch();
        public abstract void OnOffTouch();
        public abstract void OnDoubleClick();
        public abstract void OnClick();
        public abstract void OnDrag(Vector2 joyStickInputDirection);

        public abstract void Swipe(Vector2 swipeDirect);

        /// <summary>
        /// This GetType hides object.GetType and returns the enum value, not a System.Type.
        /// </summary>
        public abstract ControllStratType GetType();
    }
}
