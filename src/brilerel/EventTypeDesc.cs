/*
 * Returns the text description of a RecordEventType, filling a static dictionary from EnumUtil on
 * the first lookup while the dictionary is empty. A type missing from it makes the indexer throw
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace brilerel {
    public class EventTypeDesc {
        private static Dictionary<RecordEventType, string> descriptions = new Dictionary<RecordEventType, string>();

        public static string Get(RecordEventType eventType) {
            if (descriptions.Count <= 0) {
                descriptions = EnumUtil.EnumToDict<RecordEventType>();
            }

            return descriptions[eventType];
        }
    }
}
