/*
 * Static table of Chinese interface text keyed by numeric ID, filled once in the static
 * constructor.
 */
using System.Collections.Generic;

namespace brilerel.lang {
    public class ChineseContext {
        public static Dictionary<int, string> dic;

        /// <summary>
        /// Add throws on a repeated key, which would fail the type initializer, so each ID must be
        /// unique. Ranges group the text: 10000s titles and results, 20000s settings, 30000s
        /// gem-altar items with six-digit IDs for longer descriptions, 40000s statistics, 50000s
        /// credits, 60000s dialogs, 700000s ad prompts.
        /// </summary>
        static ChineseContext() {
            dic = new Dictionary<int, string>();
            dic.Add(10000, "天之鸟");
            dic.Add(10001, "失误了...");
            dic.Add(10002, "飞行距离");
            dic.Add(10003, "消灭恶灵");
            dic.Add(10004, "获得宝石");
            dic.Add(10005, "点击开始");
            dic.Add(10006, "远行");
            dic.Add(10007, "随风");
            dic.Add(10008, "最佳组合得分");
            dic.Add(20001, "声音");
            dic.Add(20002, "音乐");
            dic.Add(20003, "显示生命和能量");
            dic.Add(20004, "清除游戏数据");
            dic.Add(30000, "宝石神坛");
            dic.Add(30001, "消耗宝石提升生命上限");
            dic.Add(30002, "消耗宝石提升能量上限");
            dic.Add(30003, "消耗宝石获得时间骰子");
            // Six-digit ID 300030 pairs with item 30003, the same pattern as 300040 and 300050.
            dic.Add(300030, "使用时间骰子可以随机转换天气和一天当中的昼夜时间, 每次使用消耗 {0} 个宝石");
            dic.Add(30004, "消耗宝石获取禅模式");
            dic.Add(300040, "禅模式中没有危险，可以随着天空的流光尽情飞翔");
            dic.Add(30005, "观看广告获取更多的宝石");
            dic.Add(300050, "每次观看完整的广告，可以获得 {0} 宝石");
            dic.Add(300051, "广告");
            dic.Add(40000, "飞行距离");
            dic.Add(40001, "最远距离");
            dic.Add(40002, "消灭恶灵");
            dic.Add(40003, "获得能量");
            dic.Add(40004, "冲刺次数");
            dic.Add(40005, "受伤次数");
            dic.Add(40006, "本局分数");
            dic.Add(40007, "最高分数");
            dic.Add(50000, "示例工作室");
            dic.Add(50001, "游戏制作人: xxx");
            dic.Add(50002, "音乐制作人: xxx");
            dic.Add(60001, "清除游戏数据");
            dic.Add(60002, "你确定要清除游戏数据吗?");
            // string.Format fills the {0} placeholder with the gem count, as ConsumeCoinController
            // does with 60003.
            dic.Add(60003, "要消耗 {0} 个宝石么?");
            dic.Add(60004, "升级生命上限");
            dic.Add(60005, "你没有足够的宝石");
            dic.Add(60006, "升级能量上限");
            dic.Add(60007, "获得禅模式");
            dic.Add(60008, "获得时间骰子");
            dic.Add(60009, "转换时间");
            dic.Add(600010, "确认");
            dic.Add(600011, "取消");
            dic.Add(600012, "已获得");
            dic.Add(600013, "宝石");
            dic.Add(600014, "满级");
            dic.Add(700001, "获得宝石");
            dic.Add(700002, "观看完整的广告获得更多宝石?");
        }
    }
}
