/*
 * Skill contract: an id, a cooldown time, and a Use call returning bool.
 */
namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    public interface ISkill
    {
        int GetSkillId();
        float GetSkillCoolDownTime();
        bool Use();

    }
}
