/*
 * Shared constants, delegate types and builders of string keys, all static. The ratio, demo-time
 * and loading fields are filled in and read by other code. Each key builder joins a fixed prefix
 * to an id, so distinct ids give distinct keys and the different prefixes keep each kind of record
 * apart.
 */
using System;

/// <summary>
/// 全局常量、委托与存档键
/// </summary>
public class Constant
{
    public delegate void VoidVoidDelegate();

    public delegate void VoidStringDelegate(string value);

    /// <summary>
    /// 奖励物品类型：钞票1，汽车2，氮气3 (DailyInfoData)
    /// </summary>
    public enum ITEM_TYPE
    {
        /// <summary>
        /// The values start at 1, so a default of 0 matches no reward type.
        /// </summary>
        type_coin = 1,
        type_ration = 2,
        type_n2o = 3,
    }

    /// <summary>
    /// 屏幕适配比例（Welcome 按 1920x1080 计算）
    /// </summary>
    public static float widthRatio = 1.0f;
    public static float heightRatio = 1.0f;
    /// <summary>
    /// All three ratios start at 1, which means no scaling until something assigns them.
    /// </summary>
    public static float ratio = 1.0f;

    /// <summary>
    /// 在线配置的演示截止日期
    /// </summary>
    public static DateTime? onlineDemoTime;

    /// <summary>
    /// 调试版本：关于页连点后才显示重置与全部解锁按钮；发布版本为 false
    /// </summary>
    public const bool DEBUG_MODE = false;

    /// <summary>
    /// 支付成功时上报统计 (PayResult): on, the pay and first-pay events are sent
    /// </summary>
    public const bool synchronize_new_API = true;

    /// <summary>
    /// 加载界面要加载的比赛场景
    /// </summary>
    public static string LoadingInfo;

    public static string GetKeyTaskCompleted(int taskId) { return "task_completed_" + taskId; }
    public static string GetKeyTaskGot(int taskId) { return "task_got_" + taskId; }
    public static string GetKeyGiftGot(int giftId) { return "gift_got_" + giftId; }
    public static string GetKeyLevelNew(int levelId) { return "level_new_" + levelId; }
    public static string GetKeyLevelNewUnlock(int levelId) { return "level_new_unlock_" + levelId; }
    /// <summary>
    /// The underscore between the two numbers keeps the keys distinct: level 1 at position 12 gives
    /// "level_showed_gift_1_12", and level 11 at position 2 gives "level_showed_gift_11_2".
    /// </summary>
    public static string GetKeyLevelShowedGift(int levelId, int position) { return "level_showed_gift_" + levelId + "_" + position; }
    public static string GetKeyLevelLocked(int levelId) { return "level_locked_" + levelId; }
    public static string GetKeyChapterLocked(int chapter) { return "chapter_locked_" + chapter; }
    public static string GetKeyCarPaintIndex(int carId) { return "car_paint_index_" + carId; }
    public static string GetKeyCarLocked(int carId) { return "car_locked_" + carId; }
    public static string GetKeyCarPaintLocked(int paintId) { return "car_paint_locked_" + paintId; }
    public static string GetKeyLevelPlayCount(int levelId) { return "level_play_count_" + levelId; }
    public static string GetKeyLevelFirstPass(int levelId) { return "level_first_pass_" + levelId; }
    public static string GetKeyLevelMedal(int levelId) { return "level_medal_" + levelId; }
    public static string GetKeyLevelRecord(int levelId) { return "level_record_" + levelId; }
    /// <summary>
    /// These four keys take a car id, so each holds one value per car whatever level is played.
    /// </summary>
    public static string GetKeyLevelMaxspeed(int carId) { return "level_maxspeed_" + carId; }
    public static string GetKeyLevelAccele(int carId) { return "level_accele_" + carId; }
    public static string GetKeyLevelControl(int carId) { return "level_control_" + carId; }
    public static string GetKeyLevelCrash(int carId) { return "level_crash_" + carId; }
    /// <summary>
    /// These two keys take a mode type number, giving one flag per mode.
    /// </summary>
    public static string GetKeySkipModeIntroduce(int modeType) { return "skip_mode_introduce_" + modeType; }
    public static string GetKeyFirstRaceOfMode(int modeType) { return "first_race_of_mode_" + modeType; }
}
