/*
 * Registers dash as skill 1 and pop as skill 2 in Start, then routes UseSkill by id. It returns
 * false for unknown ids or when the skill declines.
 */
using System.Collections.Generic;
using Endless_Missiles.Scripts.Gameplay.ui.joystick;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    public class SkillManager : SceneSingleton<SkillManager>
    {
        private Dictionary<int, BaseSkill> skills = new Dictionary<int, BaseSkill>();

        public void Start()
        {
            // Start must run before UseSkill, or every id is unknown. Dictionary.Add throws if
            // Start runs twice on one instance.
            skills.Add(1, new SkillDash());
            skills.Add(2, new SkillPop());
        }


        public bool UseSkill(int skillId)
        {
            if (skills.ContainsKey(skillId))
            {
                return skills[skillId].Use();
            }
            else
            {
                return false;
            }
        }
    }
}
