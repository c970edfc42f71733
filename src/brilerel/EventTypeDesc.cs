using System;
using System.Collections.Generic;
using System.Linq;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace brilerel {
    public class EventTypeDesc {
        private static Dictionary<RecordEventType, string> Dictionary = new Dictionary<RecordEventType, string>();

        public static string Get(RecordEventType spawnCubeEnum) {
            // Filled on first use from the enum; a key missing from that map throws
            // KeyNotFoundException.
            if (Dictionary.Count <= 0) {
                Dictionary = EnumUtil.EnumToDict<RecordEventType>();
            }

            return Dictionary[spawnCubeEnum];
        }
    }
}
