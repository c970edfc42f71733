/*
 * Builds a static table that maps numeric ids to English text. The static constructor fills it
 * before dic is first used, so every reader sees the complete set. Ids fall into ranges by their
 * leading digits, and a few texts hold a {0} slot that string.Format fills with a value.
 */
using System.Collections.Generic;

namespace brilerel.lang {
    /// <summary>
    /// Holds the English UI text under the same numeric ids as ChineseContext.
    /// </summary>
    public class EngContext {
        public static Dictionary<int, string> dic;

        /// <summary>
        /// Dictionary.Add throws on a repeated id. A throw here fails the static constructor and
        /// leaves EngContext unusable for the rest of the run, so each new entry needs an id not
        /// used above.
        /// </summary>
        static EngContext() {
            dic = new Dictionary<int, string>();
            dic.Add(10000, "Sky Bird");
            dic.Add(10001, "Missed...");
            dic.Add(10002, "Distance");
            dic.Add(10003, "Ghosts Destroyed");
            dic.Add(10004, "Gems Collected");
            dic.Add(10005, "Tap to Start");
            dic.Add(10006, "Journey");
            dic.Add(10007, "Drift");
            dic.Add(10008, "Best Combo Score");
            dic.Add(20001, "Sound");
            dic.Add(20002, "Music");
            dic.Add(20003, "Show Health and Energy");
            dic.Add(20004, "Clear Game Data");
            dic.Add(30000, "Gem Altar");
            dic.Add(30001, "Spend gems to raise max health");
            dic.Add(30002, "Spend gems to raise max energy");
            dic.Add(30003, "Spend gems to get the Time Dice");
            // Some six-digit ids extend a five-digit id by one digit. For example, 300030 holds
            // the longer text that goes with the 30003 title, and 300050 and 300051 go with 30005.
            dic.Add(300030, "The Time Dice changes the weather and the time of day at random. Each use costs {0} gems");
            dic.Add(30004, "Spend gems to get Zen Mode");
            dic.Add(300040, "No danger in Zen Mode: fly freely with the streams of light in the sky");
            dic.Add(30005, "Watch ads to get more gems");
            dic.Add(300050, "Get {0} gems for each ad watched to the end");
            dic.Add(300051, "Ad");
            dic.Add(40000, "Distance");
            dic.Add(40001, "Best Distance");
            dic.Add(40002, "Ghosts Destroyed");
            dic.Add(40003, "Energy Absorbed");
            dic.Add(40004, "Dashes");
            dic.Add(40005, "Times Hurt");
            dic.Add(40006, "Round Score");
            dic.Add(40007, "High Score");
            dic.Add(50000, "Sample Studio");
            dic.Add(50001, "Producer: xxx");
            dic.Add(50002, "Music: xxx");
            dic.Add(60001, "Clear Game Data");
            dic.Add(60002, "Are you sure you want to clear the game data?");
            dic.Add(60003, "Spend {0} gems?");
            dic.Add(60004, "Upgrade Max Health");
            dic.Add(60005, "You don't have enough gems");
            dic.Add(60006, "Upgrade Max Energy");
            dic.Add(60007, "Get Zen Mode");
            dic.Add(60008, "Get Time Dice");
            dic.Add(60009, "Change Time");
            dic.Add(600010, "OK");
            dic.Add(600011, "Cancel");
            dic.Add(600012, "Owned");
            // The leading space lets this text be appended straight after another value without
            // adding a separator.
            dic.Add(600013, " Gems");
            dic.Add(600014, "Max Level");
            dic.Add(700001, "Get Gems");
            dic.Add(700002, "Watch a whole ad to get more gems?");
        }
    }
}
