/*
 * Event contract plus enums naming record and score events; each member carries a Description text
 * that EnumUtil.EnumToDict can map it to.
 */
using System.ComponentModel;

namespace _11SkyLegend.Scripts.Gameplay.game.manager.eevent
{
    public interface  IEvent
    {
        /// <summary>
        /// Returns this namespace's EventType enum, not System.Type; it shares its name with
        /// object.GetType, so a public implementation hides that method.
        /// </summary>
        EventType GetType();

    }

    /// <summary>
    /// Description texts differ from member names in places; for example, boost_get is described as
    /// absorb.
    /// </summary>
    public enum RecordEventType
    {
        [Description("Destroy")] enemy_destroy,
        [Description("Vanish")] enemy_vanish,
        [Description("pop")] pop_used,
        [Description("Dash")] dash_used,
        [Description("injure")] injured,
        [Description("absorb")] boost_get,
        [Description("collect")] collect,
        [Description("enegy_enegy_absorb")] enegy_enegy_absorb,


    }


    public enum ScoreEventType
    {
        [Description("not_validate")] not_validate,
        [Description("close")] close,
        [Description("near_destory")] near_destory,
        [Description("skill_dash")] skill_dash,
        [Description("skill_pop")] skill_pop,
        [Description("pop_destroy")] pop_destroy,

        [Description("wave_trigger")] wave_trigger,


    }

    public enum EventType
    {
        RecordEvent,other,ScoreEvent
    }
}
