/*
 * Maps gestures to player actions. A touch prepares an act, a drag moves the sprite along the
 * joystick direction, a click uses skill 2, a double click stops movement, and a swipe uses skill
 * 1 before dashing. Every handler first returns when the static interact_disable flag is set or
 * PauseManager reports a pause. OnOffTouch does nothing beyond that check.
 */
using Endless_Missiles.Scripts.Gameplay.ui.joystick;
using UnityEngine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using _11SkyLegend.Scripts.Gameplay.game.manager;

namespace _11SkyLegend.Scripts.Gameplay.game.interact.strat
{
    public class SwipeDashStrat : IControlStrat
    {
        /// <summary>
        /// The flag is static, so it applies to every strategy instance and can be set without
        /// holding a reference.
        /// </summary>
        public static bool interact_disable = false;

        private bool IsInteractDisabled()
        {
            return interact_disable || PauseManager.Instance.GetPaused();
        }

        public override void OnTouch()
        {
            if (IsInteractDisabled())
            {
                return;
            }

            // Goes through the player's sprite act manager, reached through the PlayerController
            // singleton.
            PlayerController.Instance.m_SpriteActManager.TryPrepareAct();
        }

        public override void OnOffTouch()
        {
            if (IsInteractDisabled())
            {
                return;
            }
        }

        public override void OnDoubleClick()
        {
            if (IsInteractDisabled())
            {
                return;
            }

            PlayerController.Instance.m_SpriteActManager.StopMove();
        }

        public override void OnClick()
        {
            if (IsInteractDisabled())
            {
                return;
            }

            // The result of UseSkill is ignored, so a click has no follow-up action whether or not
            // the skill fired.
            SceneSingleton<SkillManager>.Instance.UseSkill(2);
        }

        public override void OnDrag(Vector2 joyStickInputDirection)
        {
            if (IsInteractDisabled())
            {
                return;
            }

            // Sent on every drag event that passes the threshold, including a zero vector when the
            // knob is centred.
            PlayerController.Instance.m_SpriteActManager.Move(joyStickInputDirection);
        }

        public override void Swipe(Vector2 swipeDirect)
        {
            if (IsInteractDisabled())
            {
                return;
            }

            // Dash runs only when UseSkill(1) reports success, so a swipe does nothing while that
            // skill is unavailable.
            if (SceneSingleton<SkillManager>.Instance.UseSkill(1))
            {
                PlayerController.Instance.m_SpriteActManager.Dash(swipeDirect);
            }
        }

        /// <summary>
        /// The tag identifies this strategy as SwipeDash.
        /// </summary>
        public override ControllStratType GetType()
        {
            return ControllStratType.SwipeDash;
        }
    }
}
