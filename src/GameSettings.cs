/*
 * Holds the player's saved game state as static members backed by Unity PlayerPrefs. Most values
 * are cached in private static fields. LoadData reads each key once with a fallback, and each
 * property setter updates its field and writes the key at once, so getters return the cache
 * without touching storage. Per-task, per-gift, per-level, per-car and per-mode state is not
 * cached: those Get/Set methods read and write PlayerPrefs on every call, under keys built by
 * Constant. Many flags use 1 for yes and -1 for no, and resource counts are kept as decimal
 * strings parsed on each read. LoadData therefore has to run before any cached property is read.
 */
using System;
using UnityEngine;
using Pain;

/// <summary>
/// 存储与游戏设定相关的代码
/// </summary>
public class GameSettings
{
    /// <summary>
    /// LoadData passes this as the fallback for signInDataTime, so with no saved sign-in date the
    /// cache holds this string until signInDataTime is assigned.
    /// </summary>
    public const string DEFAULT_DATE_TIME = "01/01/2000 00:00:00";

    #region guide

    /// <summary>
    /// 完成引导新手的游戏进行比赛
    /// </summary>
    public static int guideFinishedRacing
    {
        // Returns the cached value, not storage. It reads 0 until LoadData runs, then -1
        // (LoadData's fallback) or whatever was saved; the other guide flags work the same way.
        get
        {
            return _guideFinishedRacing;
        }

        // Updates the cache and writes the key at once, so the flag survives a restart; nothing
        // limits the value to 1 or -1.
        set
        {
            _guideFinishedRacing = value;
            PlayerPrefs.SetInt("guide_finished_racing", _guideFinishedRacing);
        }
    }
    private static int _guideFinishedRacing;

    /// <summary>
    /// 完成引导新手的第一关
    /// </summary>
    public static int guideFinishedOne
    {
        get
        {
            return _guideFinishedOne;
        }

        set
        {
            _guideFinishedOne = value;
            PlayerPrefs.SetInt("guide_finished_one", _guideFinishedOne);
        }
    }
    private static int _guideFinishedOne;

    /// <summary>
    /// Goes through the property rather than the field, so the 1 is saved as well as cached;
    /// calling it again rewrites the same 1.
    /// </summary>
    public static void FinishGuideOne()
    {
        guideFinishedOne = 1;
    }
    /// <summary>
    /// 完成引导新手的第二关
    /// </summary>
    public static int guideFinishedTwo
    {
        get
        {
            return _guideFinishedTwo;
        }

        set
        {
            _guideFinishedTwo = value;
            PlayerPrefs.SetInt("guide_finished_two", _guideFinishedTwo);
        }
    }
    private static int _guideFinishedTwo;

    public static void FinishGuideTwo()
    {
        guideFinishedTwo = 1;
    }
    /// <summary>
    /// 完成引导新手的第三关
    /// </summary>
    public static int guideFinishedThree
    {
        get
        {
            return _guideFinishedThree;
        }

        set
        {
            _guideFinishedThree = value;
            PlayerPrefs.SetInt("guide_finished_three", _guideFinishedThree);
        }
    }
    private static int _guideFinishedThree;

    public static void FinishGuideThree()
    {
        guideFinishedThree = 1;
    }

    /// <summary>
    /// 完成引导新手的单局结果win
    /// </summary>
    public static int guideFinishedSimpleResultWin
    {
        // Callers testing completion need to compare with 1, since an unloaded cache reads 0 and
        // an unfinished flag reads -1.
        get
        {
            return _guideFinishedSimpleResultWin;
        }

        set
        {
            _guideFinishedSimpleResultWin = value;
            PlayerPrefs.SetInt("guide_finished_simple_result_win", _guideFinishedSimpleResultWin);
        }
    }
    private static int _guideFinishedSimpleResultWin;

    public static void FinishGuideSimpleResultWin()
    {
        guideFinishedSimpleResultWin = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-关卡
    /// </summary>
    public static int guideFinishedSimpleLevel
    {
        get
        {
            return _guideFinishedSimpleLevel;
        }

        set
        {
            _guideFinishedSimpleLevel = value;
            PlayerPrefs.SetInt("guide_finished_simple_level", _guideFinishedSimpleLevel);
        }
    }
    private static int _guideFinishedSimpleLevel;

    /// <summary>
    /// All FinishGuide* methods except FinishGuideFragment write only their own flag and do not
    /// check that earlier steps are done.
    /// </summary>
    public static void FinishGuideSimpleLevel()
    {
        guideFinishedSimpleLevel = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-关卡2
    /// </summary>
    public static int guideFinishedSimpleLevel2
    {
        get
        {
            return _guideFinishedSimpleLevel2;
        }

        set
        {
            _guideFinishedSimpleLevel2 = value;
            PlayerPrefs.SetInt("guide_finished_simple_level2", _guideFinishedSimpleLevel2);
        }
    }
    private static int _guideFinishedSimpleLevel2;

    public static void FinishGuideSimpleLevel2()
    {
        guideFinishedSimpleLevel2 = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-入口
    /// </summary>
    public static int guideFinishedSimpleEntry
    {
        get
        {
            return _guideFinishedSimpleEntry;
        }

        set
        {
            _guideFinishedSimpleEntry = value;
            PlayerPrefs.SetInt("guide_finished_simple_entry", _guideFinishedSimpleEntry);
        }
    }
    private static int _guideFinishedSimpleEntry;

    public static void FinishGuideSimpleEntry()
    {
        guideFinishedSimpleEntry = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-入口2
    /// </summary>
    public static int guideFinishedSimpleEntry2
    {
        get
        {
            return _guideFinishedSimpleEntry2;
        }

        set
        {
            _guideFinishedSimpleEntry2 = value;
            PlayerPrefs.SetInt("guide_finished_simple_entry2", _guideFinishedSimpleEntry2);
        }
    }
    private static int _guideFinishedSimpleEntry2;

    public static void FinishGuideSimpleEntry2()
    {
        guideFinishedSimpleEntry2 = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-入口
    /// </summary>
    public static int guideFinishedSimplePreciousEntry
    {
        get
        {
            return _guideFinishedSimplePreciousEntry;
        }

        set
        {
            _guideFinishedSimplePreciousEntry = value;
            PlayerPrefs.SetInt("guide_finished_simple_precious_entry", _guideFinishedSimplePreciousEntry);
        }
    }
    private static int _guideFinishedSimplePreciousEntry;

    public static void FinishGuideSimplePreciousEntry()
    {
        guideFinishedSimplePreciousEntry = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-瑞士关
    /// </summary>
    public static int guideFinishedSimplePrecious
    {
        get
        {
            return _guideFinishedSimplePrecious;
        }

        set
        {
            _guideFinishedSimplePrecious = value;
            PlayerPrefs.SetInt("guide_finished_simple_precious", _guideFinishedSimplePrecious);
        }
    }
    private static int _guideFinishedSimplePrecious;

    public static void FinishGuideSimplePrecious()
    {
        guideFinishedSimplePrecious = 1;
    }

    /// <summary>
    /// 完成引导新手的单局行动-入口
    /// </summary>
    public static int guideFinishedSimpleSoloEntry
    {
        get
        {
            return _guideFinishedSimpleSoloEntry;
        }

        set
        {
            _guideFinishedSimpleSoloEntry = value;
            PlayerPrefs.SetInt("guide_finished_simple_solo_entry", _guideFinishedSimpleSoloEntry);
        }
    }
    private static int _guideFinishedSimpleSoloEntry;

    public static void FinishGuideSimpleSoloEntry()
    {
        guideFinishedSimpleSoloEntry = 1;
    }
    /// <summary>
    /// 完成引导新手的单局行动-入口2
    /// </summary>
    public static int guideFinishedSimpleSoloEntry2
    {
        get
        {
            return _guideFinishedSimpleSoloEntry2;
        }

        set
        {
            _guideFinishedSimpleSoloEntry2 = value;
            PlayerPrefs.SetInt("guide_finished_simple_solo_entry2", _guideFinishedSimpleSoloEntry2);
        }
    }
    private static int _guideFinishedSimpleSoloEntry2;

    public static void FinishGuideSimpleSoloEntry2()
    {
        guideFinishedSimpleSoloEntry2 = 1;
    }
    /// <summary>
    /// 完成引导新手的单局行动-scroll
    /// </summary>
    public static int guideFinishedSimpleSoloResult
    {
        get
        {
            return _guideFinishedSimpleSoloResult;
        }

        // Unlike the other guide setters, this one logs each new value to the Unity console before
        // saving it.
        set
        {
            _guideFinishedSimpleSoloResult = value;
            Debug.Log("guideFinishedSimpleSoloResult : " + _guideFinishedSimpleSoloResult);
            PlayerPrefs.SetInt("guide_finished_simple_solo_result", _guideFinishedSimpleSoloResult);
        }
    }
    private static int _guideFinishedSimpleSoloResult;

    public static void FinishGuideSimpleSoloResult()
    {
        guideFinishedSimpleSoloResult = 1;
    }
    /// <summary>
    /// 完成引导新手的单局行动-scroll2
    /// </summary>
    public static int guideFinishedSimpleSoloResult2
    {
        get
        {
            return _guideFinishedSimpleSoloResult2;
        }

        set
        {
            _guideFinishedSimpleSoloResult2 = value;
            PlayerPrefs.SetInt("guide_finished_simple_solo_result2", _guideFinishedSimpleSoloResult2);
        }
    }
    private static int _guideFinishedSimpleSoloResult2;

    public static void FinishGuideSimpleSoloResult2()
    {
        guideFinishedSimpleSoloResult2 = 1;
    }
    /// <summary>
    /// 完成引导新手的单局碎片
    /// </summary>
    public static int guideFinishedFragment
    {
        get
        {
            return _guideFinishedFragment;
        }

        set
        {
            _guideFinishedFragment = value;
            PlayerPrefs.SetInt("guide_finished_fragment", _guideFinishedFragment);
        }
    }
    private static int _guideFinishedFragment;

    /// <summary>
    /// Calls FinishGuideSimple first, then saves the flag.
    /// </summary>
    public static void FinishGuideFragment()
    {
        // After this call guideFinishedSimple reads 1 even if steps such as
        // guideFinishedSimpleMain still read -1; two keys are written.
        FinishGuideSimple();
        guideFinishedFragment = 1;
    }
    /// <summary>
    /// 完成引导新手的单局scroll
    /// </summary>
    public static int guideFinishedSimpleResult
    {
        get
        {
            return _guideFinishedSimpleResult;
        }

        set
        {
            _guideFinishedSimpleResult = value;
            PlayerPrefs.SetInt("guide_finished_simple_result", _guideFinishedSimpleResult);
        }
    }
    private static int _guideFinishedSimpleResult;

    public static void FinishGuideSimpleResult()
    {
        guideFinishedSimpleResult = 1;
    }
    /// <summary>
    /// 完成引导新手的单局scroll2
    /// </summary>
    public static int guideFinishedSimpleResult2
    {
        get
        {
            return _guideFinishedSimpleResult2;
        }

        set
        {
            _guideFinishedSimpleResult2 = value;
            PlayerPrefs.SetInt("guide_finished_simple_result2", _guideFinishedSimpleResult2);
        }
    }
    private static int _guideFinishedSimpleResult2;

    public static void FinishGuideSimpleResult2()
    {
        guideFinishedSimpleResult2 = 1;
    }
    /// <summary>
    /// 完成引导新手的单局
    /// </summary>
    public static int guideFinishedSimpleSolo
    {
        get
        {
            return _guideFinishedSimpleSolo;
        }

        set
        {
            _guideFinishedSimpleSolo = value;
            PlayerPrefs.SetInt("guide_finished_simple_solo", _guideFinishedSimpleSolo);
        }
    }
    private static int _guideFinishedSimpleSolo;

    public static void FinishGuideSimpleSolo()
    {
        guideFinishedSimpleSolo = 1;
    }
    /// <summary>
    /// 完成引导新手的单局
    /// </summary>
    public static int guideFinishedSimpleSolo2
    {
        get
        {
            return _guideFinishedSimpleSolo2;
        }

        set
        {
            _guideFinishedSimpleSolo2 = value;
            PlayerPrefs.SetInt("guide_finished_simple_solo2", _guideFinishedSimpleSolo2);
        }
    }
    private static int _guideFinishedSimpleSolo2;

    public static void FinishGuideSimpleSolo2()
    {
        guideFinishedSimpleSolo2 = 1;
    }

    /// <summary>
    /// 完成引导新手的单局-购买车
    /// </summary>
    public static int guideFinishedSimpleCar
    {
        get
        {
            return _guideFinishedSimpleCar;
        }

        set
        {
            _guideFinishedSimpleCar = value;
            PlayerPrefs.SetInt("guide_finished_simple_car", _guideFinishedSimpleCar);
        }
    }
    private static int _guideFinishedSimpleCar;

    public static void FinishGuideSimpleCar()
    {
        guideFinishedSimpleCar = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-选车
    /// </summary>
    public static int guideFinishedSimpleSoloCar
    {
        get
        {
            return _guideFinishedSimpleSoloCar;
        }

        set
        {
            _guideFinishedSimpleSoloCar = value;
            PlayerPrefs.SetInt("guide_finished_simple_solo_car", _guideFinishedSimpleSoloCar);
        }
    }
    private static int _guideFinishedSimpleSoloCar;

    public static void FinishGuideSimpleSoloCar()
    {
        guideFinishedSimpleSoloCar = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-车升级
    /// </summary>
    public static int guideFinishedSimpleCarEquip
    {
        get
        {
            return _guideFinishedSimpleCarEquip;
        }

        set
        {
            _guideFinishedSimpleCarEquip = value;
            PlayerPrefs.SetInt("guide_finished_simple_car_equip", _guideFinishedSimpleCarEquip);
        }
    }
    private static int _guideFinishedSimpleCarEquip;

    public static void FinishGuideSimpleCarEquip()
    {
        guideFinishedSimpleCarEquip = 1;
    }
    /// <summary>
    /// 完成引导新手的单局-开始游戏
    /// </summary>
    public static int guideFinishedSimpleMain
    {
        get
        {
            return _guideFinishedSimpleMain;
        }

        set
        {
            _guideFinishedSimpleMain = value;
            PlayerPrefs.SetInt("guide_finished_simple_main", _guideFinishedSimpleMain);
        }
    }
    private static int _guideFinishedSimpleMain;

    public static void FinishGuideSimpleMain()
    {
        guideFinishedSimpleMain = 1;
    }
    /// <summary>
    /// 完成引导新手的单局
    /// </summary>
    public static int guideFinishedSimple
    {
        get
        {
            return _guideFinishedSimple;
        }

        set
        {
            _guideFinishedSimple = value;
            PlayerPrefs.SetInt("guide_finished_simple", _guideFinishedSimple);
        }
    }
    private static int _guideFinishedSimple;

    /// <summary>
    /// Runs directly or through FinishGuideFragment; it sets only the overall flag and leaves each
    /// per-step flag as it was.
    /// </summary>
    public static void FinishGuideSimple()
    {
        guideFinishedSimple = 1;
    }

    /// <summary>
    /// 是否是第一次游戏
    /// </summary>
    public static int isFirstGame
    {
        get
        {
            // LoadData falls back to 1 here, not -1, so a fresh install starts with this flag at
            // 1.
            return _isFirstGame;
        }

        set
        {
            _isFirstGame = value;
            PlayerPrefs.SetInt("is_first_game", _isFirstGame);
        }
    }
    private static int _isFirstGame;

    /// <summary>
    /// 是否充值过
    /// </summary>
    public static int isCharged
    {
        get
        {
            return _isCharged;
        }

        set
        {
            _isCharged = value;
            PlayerPrefs.SetInt("is_charged", _isCharged);
        }
    }
    private static int _isCharged;

    /// <summary>
    /// Only moves -1 to 1. A cached 1, a 0 before LoadData, or any other number leads to no write.
    /// Example: a fresh install loads -1, so Charged() stores 1, and a second call sees 1 and does
    /// nothing.
    /// </summary>
    public static void Charged()
    {
        if (_isCharged == -1)
        {
            isCharged = 1;
        }
    }
    /// <summary>
    /// 首充礼包标记: 1 puts a mark on the charge button (PrimaryView); read from the saved data,
    /// which nothing in the game writes.
    /// </summary>
    public static int FirstPayGiftFlag
    {
        get
        {
            // Read from PlayerPrefs on every access instead of a cache, so it does not depend on
            // LoadData; returns -1 when the key is absent.
            return PlayerPrefs.GetInt("first_pay_gift_flag", -1);
        }
    }

    public static bool GetTaskCompleted(TaskInfo tstc)
    {
        // Reads storage, not tstc.IsComplete, so the two can differ. Only a stored 1 counts as
        // completed; -1, a missing key or any other number gives false.
        int _tsc = PlayerPrefs.GetInt(Constant.GetKeyTaskCompleted(tstc.TaskId), -1);
        if (_tsc == 1)
        {
            return true;
        }
        else if (_tsc == -1)
        {
            return false;
        }
        return false;
    }
    /// <summary>
    /// Writes only when the in-memory flag differs. If tsc.IsComplete is out of step with storage in
    /// the same direction, nothing is saved.
    /// </summary>
    public static void SetTaskCompleted(TaskInfo tsc, bool completed)
    {
        if (tsc.IsComplete != completed)
        {
            tsc.IsComplete = completed;
            if (completed)
            {
                PlayerPrefs.SetInt(Constant.GetKeyTaskCompleted(tsc.TaskId), 1);
            }
            else
            {
                // Not-completed is stored as -1, the same fallback GetTaskCompleted uses, so a
                // cleared task reads the same as one never completed.
                PlayerPrefs.SetInt(Constant.GetKeyTaskCompleted(tsc.TaskId), -1);
            }
        }
    }
    /// <summary>
    /// Shorthand for SetTaskCompleted(tstc, true); a TaskInfo already marked IsComplete causes no
    /// write.
    /// </summary>
    public static void CompletedTask(TaskInfo tstc)
    {
        SetTaskCompleted(tstc, true);
    }
    public static bool GetTaskGot(TaskInfo tsg)
    {
        // Same rule as GetTaskCompleted under the task's got key: only a stored 1 is true.
        int _tsg = PlayerPrefs.GetInt(Constant.GetKeyTaskGot(tsg.TaskId), -1);
        if (_tsg == 1)
        {
            return true;
        }
        else if (_tsg == -1)
        {
            return false;
        }
        return false;
    }
    /// <summary>
    /// Writes only when tsg.IsGot differs from the requested state. Got is stored as 1 and not-got as
    /// -1.
    /// </summary>
    public static void SetTaskGot(TaskInfo tsg, bool got)
    {
        if (tsg.IsGot != got)
        {
            tsg.IsGot = got;
            if (got)
            {
                PlayerPrefs.SetInt(Constant.GetKeyTaskGot(tsg.TaskId), 1);
            }
            else
            {
                PlayerPrefs.SetInt(Constant.GetKeyTaskGot(tsg.TaskId), -1);
            }
        }
    }
    public static void GotTask(TaskInfo tsg)
    {
        SetTaskGot(tsg, true);
    }
    /// <summary>
    /// Keyed by the gift's id through Constant.GetKeyGiftGot; only a stored 1 reads as got, so a
    /// gift never saved reads false.
    /// </summary>
    public static bool GetGiftGot(GiftInfo gg)
    {
        int _gg = PlayerPrefs.GetInt(Constant.GetKeyGiftGot(gg.id), -1);
        if (_gg == 1)
        {
            return true;
        }
        else if (_gg == -1)
        {
            return false;
        }
        return false;
    }
    public static void SetGiftGot(GiftInfo gg, bool got)
    {
        // As with tasks, the write depends on gg.got differing from the request. If a GiftInfo's
        // got field was set without this method, a matching request stores nothing.
        if (gg.got != got)
        {
            gg.got = got;
            if (got)
            {
                PlayerPrefs.SetInt(Constant.GetKeyGiftGot(gg.id), 1);
            }
            else
            {
                PlayerPrefs.SetInt(Constant.GetKeyGiftGot(gg.id), -1);
            }
        }
    }
    public static void GotGift(GiftInfo gg)
    {
        SetGiftGot(gg, true);
    }
    #endregion

    #region store
    /// <summary>
    /// 登录连续天数
    /// </summary>
    public static int countLoginDay
    {
        get
        {
            return _countLoginDay;
        }

        set
        {
            // LoadData falls back to 28 for this key, so with nothing saved the cache starts at 28
            // rather than 0.
            _countLoginDay = value;
            UnityEngine.PlayerPrefs.SetInt("login_day_count", _countLoginDay);
        }
    }
    private static int _countLoginDay;

    /// <summary>
    /// 头像编号
    /// </summary>
    public static int avatarIndex
    {
        get
        {
            return _avatarIndex;
        }

        set
        {
            // No range check; any index is cached and saved as given.
            _avatarIndex = value;
            UnityEngine.PlayerPrefs.SetInt("avatar_index", _avatarIndex);
        }
    }
    private static int _avatarIndex = 0;

    /// <summary>
    /// 是否自动弹出每日签到
    /// </summary>
    public static int dailyCheckInAutoAlert
    {
        get
        {
            return _dailyCheckInAutoAlert;
        }

        set
        {
            // LoadData falls back to 1, so with nothing saved the auto-alert flag starts at 1; any
            // other number is saved as given.
            _dailyCheckInAutoAlert = value;
            UnityEngine.PlayerPrefs.SetInt("daily_checkin_auto_alert", _dailyCheckInAutoAlert);
        }
    }
    private static int _dailyCheckInAutoAlert;
    #endregion

    #region setting
    public enum ControlWayEnum
    {
        /// <summary>
        /// These numbers are what is stored under the control way key. DEFAULT is an alias of KEY
        /// (1), not a third value, so renumbering KEY also changes the default and the meaning of
        /// values already saved.
        /// </summary>
        KEY = 1, GRAVITY = 0, DEFAULT = ControlWayEnum.KEY,
    }
    public enum DriveViewEnum
    {
        /// <summary>
        /// DEFAULT aliases STANDARD, so LoadData falls back to 1 for the drive view.
        /// </summary>
        STANDARD = 1, OVERLOOK = 0, DEFAULT = DriveViewEnum.STANDARD,
    }
    public enum SwitchEnum
    {
        /// <summary>
        /// musicSwitch and soundSwitch fall back to ON (1) in LoadData, while fluencySwitch falls
        /// back to OFF (0).
        /// </summary>
        ON = 1, OFF = 0, DEFAULT = SwitchEnum.ON,
    }
    /// <summary>
    /// _true:已经检查过了
    /// </summary>
    private static bool isSettingsDataLoaded = false;
    /// <summary>
    /// Starts false and becomes true through CheckGravitySensor or the public isMobileGravitySensor
    /// setter; the controlWay getter reads it to decide whether gravity control is kept.
    /// </summary>
    private static bool _isMobileGravitySensor = false;
    // 1：键盘， 0：重力感应
    public static int controlWay
    {
        get
        {
            // With no sensor detected, a stored gravity choice (0) is switched to keys (1) and
            // saved. If this runs before CheckGravitySensor has seen a sensor, the saved 0 is
            // overwritten even on a device that has one.
            if (!isMobileGravitySensor && _controlWay == (int)ControlWayEnum.GRAVITY)
            {
                _controlWay = (int)ControlWayEnum.KEY;
                PlayerPrefs.SetInt("control_way", _controlWay);
            }
            return _controlWay;
        }

        set
        {
            // Saved as given. Choosing GRAVITY while no sensor is detected is replaced with KEY on
            // the next read.
            _controlWay = value;
            PlayerPrefs.SetInt("control_way", _controlWay);
        }
    }
    // 1：标准， 0：上帝
    public static int driveView
    {
        get
        {
            return _driveView;
        }

        set
        {
            _driveView = value;
            PlayerPrefs.SetInt("drive_view", _driveView);
        }
    }
    // 1：开，0：关
    public static int musicSwitch
    {
        get
        {
            return _musicSwitch;
        }

        set
        {
            // Only caches and saves the value; no audio call is made here.
            _musicSwitch = value;
            PlayerPrefs.SetInt("music_switch", _musicSwitch);
        }
    }
    // 1：开，0：关
    public static int soundSwitch
    {
        get
        {
            return _soundSwitch;
        }

        set
        {
            _soundSwitch = value;
            PlayerPrefs.SetInt("sound_switch", _soundSwitch);
        }
    }
    // 1：开，0：关
    public static int fluencySwitch
    {
        get
        {
            return _fluencySwitch;
        }

        set
        {
            _fluencySwitch = value;
            PlayerPrefs.SetInt("fluency_switch", _fluencySwitch);
        }
    }

    /// <summary>
    /// Caches for the settings properties above, filled by LoadData. Each is 0 until then, which
    /// for controlWay equals GRAVITY and for the switches equals OFF.
    /// </summary>
    private static int _controlWay;
    private static int _driveView;
    private static int _musicSwitch;
    private static int _soundSwitch;
    private static int _fluencySwitch;

    /// <summary>
    /// 检查是否有陀螺仪，只检查一次
    /// </summary>
    public static void CheckGravitySensor()
    {
        // Stops checking once a sensor has been seen. While none is found, each call samples
        // Input.acceleration again.
        if (!isMobileGravitySensor)
        {
            // Input.acceleration stays at Vector3.zero when no accelerometer reading is available;
            // any non-zero vector marks the sensor as present.
            if (!Vector3.zero.Equals(Input.acceleration))
            {
                isMobileGravitySensor = true;
            }
        }
    }

    /// <summary>
    /// 读取保存的设定数据，只读取一次
    /// </summary>
    public static void LoadData()
    {
        // The guard flag is set only after every step below finishes. If one of them throws, the
        // flag stays false and the next call reloads everything from the start.
        if (!isSettingsDataLoaded)
        {
            // The second argument of each GetInt/GetString is the value used when the key was
            // never saved; every guide flag below falls back to -1.
            _dailyCheckInAutoAlert = PlayerPrefs.GetInt("daily_checkin_auto_alert", 1);
            _guideFinishedRacing = PlayerPrefs.GetInt("guide_finished_racing", -1);
            _guideFinishedOne = PlayerPrefs.GetInt("guide_finished_one", -1);
            _guideFinishedTwo = PlayerPrefs.GetInt("guide_finished_two", -1);
            _guideFinishedThree = PlayerPrefs.GetInt("guide_finished_three", -1);
            _guideFinishedSimpleResultWin = PlayerPrefs.GetInt("guide_finished_simple_result_win", -1);
            _guideFinishedSimpleLevel = PlayerPrefs.GetInt("guide_finished_simple_level", -1);
            _guideFinishedSimpleLevel2 = PlayerPrefs.GetInt("guide_finished_simple_level2", -1);
            _guideFinishedSimpleEntry = PlayerPrefs.GetInt("guide_finished_simple_entry", -1);
            _guideFinishedSimpleEntry2 = PlayerPrefs.GetInt("guide_finished_simple_entry2", -1);
            _guideFinishedSimplePreciousEntry = PlayerPrefs.GetInt("guide_finished_simple_precious_entry", -1);
            _guideFinishedSimplePrecious = PlayerPrefs.GetInt("guide_finished_simple_precious", -1);
            _guideFinishedSimpleResult = PlayerPrefs.GetInt("guide_finished_simple_result", -1);
            _guideFinishedSimpleResult2 = PlayerPrefs.GetInt("guide_finished_simple_result2", -1);
            _guideFinishedSimpleSoloResult = PlayerPrefs.GetInt("guide_finished_simple_solo_result", -1);
            _guideFinishedSimpleSolo = PlayerPrefs.GetInt("guide_finished_simple_solo", -1);
            _guideFinishedSimpleSoloResult2 = PlayerPrefs.GetInt("guide_finished_simple_solo_result2", -1);
            _guideFinishedFragment = PlayerPrefs.GetInt("guide_finished_fragment", -1);
            _guideFinishedSimpleSolo2 = PlayerPrefs.GetInt("guide_finished_simple_solo2", -1);
            _guideFinishedSimpleSoloEntry = PlayerPrefs.GetInt("guide_finished_simple_solo_entry", -1);
            _guideFinishedSimpleSoloEntry2 = PlayerPrefs.GetInt("guide_finished_simple_solo_entry2", -1);
            _guideFinishedSimpleCar = PlayerPrefs.GetInt("guide_finished_simple_car", -1);
            _guideFinishedSimpleSoloCar = PlayerPrefs.GetInt("guide_finished_simple_solo_car", -1);
            _guideFinishedSimpleCarEquip = PlayerPrefs.GetInt("guide_finished_simple_car_equip", -1);
            _guideFinishedSimpleMain = PlayerPrefs.GetInt("guide_finished_simple_main", -1);
            _guideFinishedSimple = PlayerPrefs.GetInt("guide_finished_simple", -1);
            // isFirstGame and hasTestChance fall back to 1, while isCharged and testCarId fall
            // back to -1.
            _isFirstGame = PlayerPrefs.GetInt("is_first_game", 1);
            _isCharged = PlayerPrefs.GetInt("is_charged", -1);
            _hasTestChance = PlayerPrefs.GetInt("has_test_chance", 1);
            _testCarId = PlayerPrefs.GetInt("test_car_id", -1);
            _mainCarId = PlayerPrefs.GetInt("main_car_id", 0);
            _controlWay = PlayerPrefs.GetInt("control_way", (int)ControlWayEnum.DEFAULT);
            _driveView = PlayerPrefs.GetInt("drive_view", (int)DriveViewEnum.DEFAULT);
            _musicSwitch = PlayerPrefs.GetInt("music_switch", (int)SwitchEnum.DEFAULT);
            _soundSwitch = PlayerPrefs.GetInt("sound_switch", (int)SwitchEnum.DEFAULT);
            _fluencySwitch = PlayerPrefs.GetInt("fluency_switch", (int)SwitchEnum.OFF);
            _heroHead = PlayerPrefs.GetString("hero_head", "userHead01");
            // Counts are kept as strings. A fresh install starts with 10000 coins, 1 magnet, 0
            // diamonds, 5 n2o, 0 gas and 1 dash.
            _countCoin = PlayerPrefs.GetString("count_coin", 10000.ToString());
            _countMagnet = PlayerPrefs.GetString("count_magnet", 1.ToString());
            _countDiamond = PlayerPrefs.GetString("count_diamond", 0.ToString());
            _countN2O = PlayerPrefs.GetString("count_n2o", 5.ToString());
            _countGas = PlayerPrefs.GetString("count_gas", "0");
            _countDash = PlayerPrefs.GetString("count_dash", 1.ToString());
            // The default argument is evaluated before the lookup, so the platform's phone model
            // is queried even when a saved value exists.
            _phoneModel = PlayerPrefs.GetString("phone_model", PlatformUtil.GetPhoneModel());
            // A null fallback means the cache holds null until firstLaunchTime is assigned;
            // chapterNew below works the same way.
            _firstLaunchTime = PlayerPrefs.GetString("first_launch_time", null);
            _launchTime = PlayerPrefs.GetString("launch_time", "0");
            _signInDataTime = PlayerPrefs.GetString("signin_date_time", DEFAULT_DATE_TIME);
            Debug.Log("init SignInDataTime");
            _countSignIn = PlayerPrefs.GetInt("count_signin", 0);
            _countSignInContinue = PlayerPrefs.GetInt("count_signin_continue", 0);
            _countMedal = PlayerPrefs.GetInt("count_medal", 0);
            _assistantLevel = PlayerPrefs.GetInt("assistant_level", 1);
            _anyRaceLevelPassed = PlayerPrefs.GetInt("any_race_level_passed", -1);
            // Indexes the first entry of LevelInfoData.levelDatas, so that collection must hold at
            // least one level when LoadData runs or this line throws.
            _maxRaceLevelPassed = PlayerPrefs.GetInt("max_race_level_passed", LevelInfoData.levelDatas[0].levelId);
            _passLevelCountNormal = PlayerPrefs.GetInt("pass_level_count_normal", 0);
            _passLevelCountSpecial = PlayerPrefs.GetInt("pass_level_count_special", 0);
            _iLevelPage = PlayerPrefs.GetInt("index_level_page", 0);
            _indexLevelItem = PlayerPrefs.GetInt("index_level_item", 0);
            _indexExamItem = PlayerPrefs.GetInt("index_exam_item", 0);
            _chapterNew = PlayerPrefs.GetString("chapter_new", null);
            _indexCarItem = PlayerPrefs.GetInt("index_car_item", 0);
            _gasRecoverTime = PlayerPrefs.GetString("gas_recover_time", "0");
            _testDriveGiftTime = PlayerPrefs.GetString("test_drive_gift_time", "0");
            // Assigned through the heroName property, not the field. Loading therefore rewrites
            // hero_name and calls Push_SetUserName once per successful load.
            heroName = PlayerPrefs.GetString("hero_name", i18n.GetString(22));
            _avatarIndex = PlayerPrefs.GetInt("avatar_index", 0);
            _countLoginDay = PlayerPrefs.GetInt("login_day_count", 28);
            // The manager Init calls run after every cached field is filled, so any of them that
            // reads these properties sees loaded values rather than zero or null.
            ShopInfoManager.Init();
            MetaData.LoadDatas();
            LevelInfoManager.Init();
            CarInfoManager.Init();
            ArchiveInfoManager.Init();
            // Copies the platform's online demo time into Constant on each load.
            Constant.onlineDemoTime = PlatformUtil.GetOnlineDemoTime();
            ConsumptionManager.Init();
            isSettingsDataLoaded = true;
        }
    }

    public static bool isMobileGravitySensor
    {
        get
        {
            return _isMobileGravitySensor;
        }

        set
        {
            // Setting this to false makes the controlWay getter replace a stored gravity choice
            // with KEY on its next read.
            _isMobileGravitySensor = value;
        }
    }
    #endregion

    #region test drive
    /// <summary>
    /// 是否有体验检查
    /// </summary>
    public static int hasTestChance
    {
        get
        {
            return _hasTestChance;
        }

        set
        {
            _hasTestChance = value;
            PlayerPrefs.SetInt("has_test_chance", _hasTestChance);
        }
    }
    private static int _hasTestChance;

    public static void RecoverTestChance()
    {
        // Restores the chance to 1 and sets testCarId to -1, the same values LoadData uses when
        // nothing is saved; both are written to PlayerPrefs.
        hasTestChance = 1;
        testCarId = -1;
    }
    public static void UseTestChance()
    {
        // Marks the chance used (-1) and stamps testDriveGiftTime; testCarId is left unchanged.
        hasTestChance = -1;
        // new TimeSpan(DateTime.Now.Ticks).TotalSeconds counts local-time seconds from DateTime's
        // zero tick as a double with a fraction. gasRecoverTime uses the same form, so both can be
        // parsed as double and compared.
        testDriveGiftTime = new TimeSpan(DateTime.Now.Ticks).TotalSeconds.ToString();
    }
    public static string testDriveGiftTime
    {
        get
        {
            return _testDriveGiftTime;
        }
        set
        {
            _testDriveGiftTime = value;
            PlayerPrefs.SetString("test_drive_gift_time", _testDriveGiftTime);
        }
    }
    private static string _testDriveGiftTime;
    /// <summary>
    /// 体验检查体验使用的车辆
    /// </summary>
    public static int testCarId
    {
        get
        {
            return _testCarId;
        }

        set
        {
            // -1 is both LoadData's fallback and the value RecoverTestChance sets; other values
            // are saved without checking that such a car exists.
            _testCarId = value;
            PlayerPrefs.SetInt("test_car_id", _testCarId);
        }
    }
    private static int _testCarId;

    #endregion

    #region car
    public static int mainCarId
    {
        get
        {
            return _mainCarId;
        }

        set
        {
            // Saved without checking that the id exists; LoadData falls back to 0.
            _mainCarId = value;
            PlayerPrefs.SetInt("main_car_id", _mainCarId);
        }
    }
    private static int _mainCarId;
    #endregion

    /// <summary>
    /// 国内手机运营商前5位
    /// </summary>
    public static readonly string[] chinaMobilePrefix = new string[] { "46000", "46002", "46007" };
    /// <summary>
    /// 是否国内手机运营商
    /// </summary>
    /// <returns></returns>
    public static bool IsChinaMobile()
    {
        // StartsWith is called on this result, so a null IMSI throws NullReferenceException; an
        // empty one just matches no prefix.
        string imsi = PlatformUtil.GetIMSI();
        // Logs the full IMSI to the Unity console on every call.
        Debug.Log("Current IMSI ============= " + imsi);
        // Returns true at the first prefix matching the start of the IMSI, so the order of
        // chinaMobilePrefix does not change the result.
        foreach (string s in chinaMobilePrefix)
        {
            if (imsi.StartsWith(s))
            {
                return true;
            }
        }
        return false;
    }

    #region resource
    /// <summary>
    /// 金币
    /// </summary>
    public static int countCoin
    {
        get
        {
            // Parses the cached string on every read. Before LoadData the string is null and
            // int.Parse throws ArgumentNullException; a saved value that is not an integer throws
            // FormatException.
            return int.Parse(_countCoin);
        }

        set
        {
            // Stored as a decimal string, so both the cache and PlayerPrefs hold text, not an int.
            _countCoin = value.ToString();
            PlayerPrefs.SetString("count_coin", _countCoin);
        }
    }
    private static string _countCoin;
    /// <summary>
    /// Adds v, which may be negative, with no floor: 10000 + 500 stores "10500", and 100 + (-300)
    /// stores "-200".
    /// </summary>
    public static void AddCountCoin(int v)
    {
        countCoin = int.Parse(_countCoin) + v;
    }
    /// <summary>
    /// Spends only if the balance covers v. With 100 coins, SubCountCoin(80) stores 20 and returns
    /// true, while SubCountCoin(150) returns false and leaves 100.
    /// </summary>
    public static bool SubCountCoin(int v)
    {
        if (int.Parse(_countCoin) >= v)
        {
            countCoin = int.Parse(_countCoin) - v;
            return true;
        }
        return false;
    }
    /// <summary>
    /// 磁铁
    /// </summary>
    public static int countMagnet
    {
        get
        {
            return int.Parse(_countMagnet);
        }

        set
        {
            _countMagnet = value.ToString();
            PlayerPrefs.SetString("count_magnet", _countMagnet);
        }
    }
    private static string _countMagnet;
    public static void AddCountMagnet(int v)
    {
        countMagnet = int.Parse(_countMagnet) + v;
    }
    public static bool SubCountMagnet(int v)
    {
        if (int.Parse(_countMagnet) >= v)
        {
            countMagnet = int.Parse(_countMagnet) - v;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Reports through UMengConstant.Use (item name, count 1, fixed 150d) only after a successful
    /// spend; with 0 magnets nothing is reported and false is returned.
    /// </summary>
    public static bool UseMagnet()
    {
        bool re = SubCountMagnet(1);
        if (re)
        {
            UMengConstant.Use("T_ITEM_MAGNET", 1, 150d);
        }
        return re;
    }
    /// <summary>
    /// 钻石
    /// </summary>
    public static int countDiamond
    {
        get
        {
            return int.Parse(_countDiamond);
        }

        set
        {
            _countDiamond = value.ToString();
            PlayerPrefs.SetString("count_diamond", _countDiamond);
        }
    }
    private static string _countDiamond;
    public static void AddCountDiamond(int v)
    {
        // Same arithmetic as AddCountCoin, applied to the diamond string.
        countDiamond = int.Parse(_countDiamond) + v;
    }
    public static bool SubCountDiamond(int v)
    {
        if (int.Parse(_countDiamond) >= v)
        {
            countDiamond = int.Parse(_countDiamond) - v;
            return true;
        }
        return false;
    }
    /// <summary>
    /// n2o
    /// </summary>
    public static int countN2O
    {
        get
        {
            return int.Parse(_countN2O);
        }

        set
        {
            _countN2O = value.ToString();
            PlayerPrefs.SetString("count_n2o", _countN2O);
        }
    }
    private static string _countN2O;
    public static void AddCountN2O(int v)
    {
        countN2O = int.Parse(_countN2O) + v;
    }
    public static bool SubCountN2O(int v)
    {
        if (int.Parse(_countN2O) >= v)
        {
            countN2O = int.Parse(_countN2O) - v;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same pattern as UseMagnet, with the N2O item name and the same 150d.
    /// </summary>
    public static bool UseN2O()
    {
        bool re = SubCountN2O(1);
        if (re)
        {
            UMengConstant.Use("T_ITEM_N2O", 1, 150d);
        }
        return re;
    }
    public static string gasRecoverTime
    {
        get
        {
            return _gasRecoverTime;
        }
        set
        {
            // Written by SubCountGas when gas is spent from 20 or more. LoadData falls back to
            // "0".
            _gasRecoverTime = value;
            PlayerPrefs.SetString("gas_recover_time", _gasRecoverTime);
        }
    }
    private static string _gasRecoverTime;
    /// <summary>
    /// 汽油
    /// </summary>
    public static int countGas
    {
        get
        {
            return int.Parse(_countGas);
        }

        set
        {
            _countGas = value.ToString();
            PlayerPrefs.SetString("count_gas", _countGas);
        }
    }
    private static string _countGas;
    public static void AddCountGas(int v)
    {
        countGas = int.Parse(_countGas) + v;
    }
    public static bool SubCountGas(int v)
    {
        if (int.Parse(_countGas) >= v)
        {
            // Uses the balance before subtraction. At 20 gas, spending 1 records the time and
            // leaves 19; at 19, spending 1 keeps the older stamp and leaves 18. Spending 5 from 22
            // also stamps.
            if (int.Parse(_countGas) >= 20)
            {
                GameSettings.gasRecoverTime = new TimeSpan(DateTime.Now.Ticks).TotalSeconds.ToString();
            }
            countGas = int.Parse(_countGas) - v;
            return true;
        }
        return false;
    }
    public static bool UseGas()
    {
        // Goes through SubCountGas, so the stamp rule above applies, then reports with 300d.
        bool re = SubCountGas(1);
        if (re)
        {
            UMengConstant.Use("T_ITEM_GAS", 1, 300d);
        }
        return re;
    }
    /// <summary>
    /// 加速
    /// </summary>
    public static int countDash
    {
        get
        {
            return int.Parse(_countDash);
        }

        set
        {
            _countDash = value.ToString();
            PlayerPrefs.SetString("count_dash", _countDash);
        }
    }
    private static string _countDash;
    public static void AddCountDash(int v)
    {
        countDash = int.Parse(_countDash) + v;
    }
    public static bool SubCountDash(int v)
    {
        if (int.Parse(_countDash) >= v)
        {
            countDash = int.Parse(_countDash) - v;
            return true;
        }
        return false;
    }
    public static bool UseDash()
    {
        // Reports with 300d like UseGas; a failed spend reports nothing.
        bool re = SubCountDash(1);
        if (re)
        {
            UMengConstant.Use("T_ITEM_DASH", 1, 300d);
        }
        return re;
    }
    #endregion
    public static string heroName
    {
        get
        {
            return _heroName;
        }

        set
        {
            _heroName = value;
            // The SDK call below reads heroName back through the getter, so it receives the value
            // just cached and saved.
            PlayerPrefs.SetString("hero_name", _heroName);
            // SDK Set UserName
            PlatformUtil.Platform.Push_SetUserName(heroName);
        }
    }
    private static string _heroName;
    public static string heroHead
    {
        get
        {
            return _heroHead;
        }

        set
        {
            _heroHead = value;
            // LoadData falls back to "userHead01"; any string is saved without checking it.
            PlayerPrefs.SetString("hero_head", _heroHead);
        }
    }
    private static string _heroHead;
    public static string phoneModel
    {
        get
        {
            return _phoneModel;
        }

        set
        {
            _phoneModel = value;
            PlayerPrefs.SetString("phone_model", _phoneModel);
        }
    }
    private static string _phoneModel;
    public static string firstLaunchTime
    {
        get
        {
            return _firstLaunchTime;
        }

        set
        {
            _firstLaunchTime = value;
            PlayerPrefs.SetString("first_launch_time", _firstLaunchTime);
        }
    }
    private static string _firstLaunchTime;
    public static string launchTime
    {
        get
        {
            return _launchTime;
        }

        set
        {
            _launchTime = value;
            PlayerPrefs.SetString("launch_time", _launchTime);
        }
    }
    private static string _launchTime;
    public static string signInDataTime
    {
        get
        {
            return _signInDataTime;
        }

        set
        {
            // LoadData falls back to DEFAULT_DATE_TIME, so this holds text even before any sign-in
            // date is stored.
            _signInDataTime = value;
            PlayerPrefs.SetString("signin_date_time", _signInDataTime);
        }
    }
    private static string _signInDataTime;
    public static int countSignIn
    {
        get
        {
            return _countSignIn;
        }

        set
        {
            _countSignIn = value;
            // Stored as given. Neither sign-in counter is changed by any other method in this
            // class.
            PlayerPrefs.SetInt("count_signin", _countSignIn);
        }
    }
    private static int _countSignIn;
    public static int countSignInContinue
    {
        get
        {
            return _countSignInContinue;
        }

        set
        {
            _countSignInContinue = value;
            PlayerPrefs.SetInt("count_signin_continue", _countSignInContinue);
        }
    }
    private static int _countSignInContinue;
    /// <summary>
    /// 金牌
    /// </summary>
    public static int countMedal
    {
        get
        {
            return _countMedal;
        }

        set
        {
            _countMedal = value;
            PlayerPrefs.SetInt("count_medal", _countMedal);
        }
    }
    private static int _countMedal;
    public static void AddCountMedal(int v)
    {
        // Adds to the field, then assigns the field back through the property so the total is
        // saved: 12 + 3 caches and stores 15. SetLevelMedal is one caller.
        _countMedal += v;
        countMedal = _countMedal;
    }
    public static int assistantLevel
    {
        get
        {
            return _assistantLevel;
        }

        set
        {
            _assistantLevel = value;
            PlayerPrefs.SetInt("assistant_level", _assistantLevel);
        }
    }
    private static int _assistantLevel;
    public static bool AddAssistantLevel()
    {
        // Raises the level by 1 with no upper bound and returns true in every case: 1 becomes 2
        // and is saved.
        _assistantLevel++;
        assistantLevel = _assistantLevel;
        return true;
    }
    public static int indexLevelPage
    {
        get
        {
            // Alias of iLevelPage: both read and write the same cache and the index_level_page
            // key.
            return iLevelPage;
        }

        set
        {
            iLevelPage = value;
        }
    }
    public static int iLevelPage
    {
        get
        {
            return _iLevelPage;
        }

        set
        {
            _iLevelPage = value;
            PlayerPrefs.SetInt("index_level_page", _iLevelPage);
        }
    }
    private static int _iLevelPage;
    public static int indexExamItem
    {
        get
        {
            return _indexExamItem;
        }

        set
        {
            _indexExamItem = value;
            PlayerPrefs.SetInt("index_exam_item", _indexExamItem);
        }
    }
    private static int _indexExamItem;
    public static void AddIndexExamPage()
    {
        // Steps forward and wraps to 0 past the last exam level. With 4 levels, 3 becomes 4 and is
        // then reset to 0; a wrap writes the property twice.
        indexExamItem++;
        if (indexExamItem >= LevelInfoManager.GetExamChapter().levels.Count)
        {
            indexExamItem = 0;
        }
    }
    public static void SubIndexExamPage()
    {
        // With 4 exam levels, 0 becomes -1 and is then set to 3. With no exam levels the result
        // stays -1.
        indexExamItem--;
        if (indexExamItem < 0)
        {
            indexExamItem = LevelInfoManager.GetExamChapter().levels.Count - 1;
        }
    }
    public static void AddIndexLevelPage()
    {
        // Cycles through nine pages, 0 to 8; the bound is fixed here rather than read from level
        // data. For example, 8 becomes 9 and is reset to 0.
        indexLevelPage++;
        if (indexLevelPage >= 9)
        {
            indexLevelPage = 0;
        }
    }
    public static void SubIndexLevelPage()
    {
        // Mirror of AddIndexLevelPage: 0 becomes -1 and is reset to 8.
        indexLevelPage--;
        if (indexLevelPage < 0)
        {
            indexLevelPage = 8;
        }
    }
    public static int indexLevelItem
    {
        get
        {
            return _indexLevelItem;
        }

        set
        {
            _indexLevelItem = value;
            PlayerPrefs.SetInt("index_level_item", _indexLevelItem);
        }
    }
    private static int _indexLevelItem;
    public static int indexCarItem
    {
        get
        {
            return _indexCarItem;
        }

        set
        {
            _indexCarItem = value;
            PlayerPrefs.SetInt("index_car_item", _indexCarItem);
        }
    }
    private static int _indexCarItem;
    #region Level
    public static bool GetLevelNew(LevelInfo li)
    {
        // The fallback is 1, so a level with no saved key counts as new. Only a stored -1 reads
        // false; any other number reads true.
        int _lk = PlayerPrefs.GetInt(Constant.GetKeyLevelNew(li.levelId), 1);
        if (_lk == 1)
        {
            return true;
        }
        else if (_lk == -1)
        {
            return false;
        }

        return true;
    }
    public static void SetLevelNew(LevelInfo li, bool newOne)
    {
    }
    public static void LevelPlayed(LevelInfo li)
    {
        SetLevelNew(li, false);
    }
    public static bool GetLevelNewUnlock(LevelInfo li)
    {
        // Same rule as GetLevelNew under the new-unlock key: missing or any value but -1 means
        // true.
        int _lu = PlayerPrefs.GetInt(Constant.GetKeyLevelNewUnlock(li.levelId), 1);
        if (_lu == 1)
        {
            return true;
        }
        else if (_lu == -1)
        {
            return false;
        }

        return true;
    }
    public static void SetLevelNewUnlock(LevelInfo li, bool newUnlock)
    {
        // Writes with no prior comparison, using the 1/-1 pair that GetLevelNewUnlock reads.
        if (newUnlock)
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(li.levelId), 1);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(li.levelId), -1);
        }
    }
    public static int anyRaceLevelPassed
    {
        get
        {
            return _anyRaceLevelPassed;
        }

        set
        {
            // LoadData falls back to -1 for this flag.
            _anyRaceLevelPassed = value;
            PlayerPrefs.SetInt("any_race_level_passed", _anyRaceLevelPassed);
        }
    }
    private static int _anyRaceLevelPassed;
    public static int maxRaceLevelPassed
    {
        get
        {
            return _maxRaceLevelPassed;
        }

        set
        {
            // Holds a level id, not a count. It is saved without comparing to the current value,
            // so a lower id replaces a higher one.
            _maxRaceLevelPassed = value;
            PlayerPrefs.SetInt("max_race_level_passed", _maxRaceLevelPassed);
        }
    }
    /// <summary>
    /// This field is public, so code can assign it directly; such assignments change the cache
    /// without writing PlayerPrefs.
    /// </summary>
    public static int _maxRaceLevelPassed;
    public static int passLevelCountNormal
    {
        get
        {
            return _passLevelCountNormal;
        }

        set
        {
            _passLevelCountNormal = value;
            PlayerPrefs.SetInt("pass_level_count_normal", _passLevelCountNormal);
        }
    }
    private static int _passLevelCountNormal;
    public static void AddNormalLevelPassCount()
    {
        // Increments through the property, so each change is saved at once.
        // AddSpecialLevelPassCount does the same for the special count.
        passLevelCountNormal++;
    }
    public static int passLevelCountSpecial
    {
        get
        {
            return _passLevelCountSpecial;
        }

        set
        {
            _passLevelCountSpecial = value;
            PlayerPrefs.SetInt("pass_level_count_special", _passLevelCountSpecial);
        }
    }
    private static int _passLevelCountSpecial;
    public static void AddSpecialLevelPassCount()
    {
        passLevelCountSpecial++;
    }
    public static bool GetLevelShowedGift(int levelId, int position)
    {
        // Keyed by level and position; only a stored 1 is true, so a position never marked reads
        // false.
        int _lsg = PlayerPrefs.GetInt(Constant.GetKeyLevelShowedGift(levelId, position), -1);
        if (_lsg == 1)
        {
            return true;
        }
        else if (_lsg == -1)
        {
            return false;
        }
        return false;
    }
    public static void SetLevelShowedGift(int levelId, int position, bool showed)
    {
        if (showed)
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelShowedGift(levelId, position), 1);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelShowedGift(levelId, position), -1);
        }
    }

    public static bool GetLevelLocked(LevelInfo li,string materialId,bool matLocked)
    {
        // Levels default to locked: a missing key or any value other than -1 reads true.
        int _lk = PlayerPrefs.GetInt(Constant.GetKeyLevelLocked(li.levelId), 1);
        if (_lk == 1)
        {
            return true;
        }
        else if (_lk == -1)
        {
            return false;
        }

        return true;
    }
    public static void SetLevelLocked(LevelInfo li, bool locked)
    {
        // Writes 1 or -1 with no comparison. UnlockLevel stores -1, the only value GetLevelLocked
        // treats as unlocked.
        if (locked)
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(li.levelId), 1);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(li.levelId), -1);
        }
    }
    public static void UnlockLevel(LevelInfo li)
    {
        SetLevelLocked(li, false);
    }
    public static bool GetChapterLocked(ChapterInfo ci)
    {
        // Chapters default to locked; only -1 under the chapter's key reads as unlocked.
        int _cl = PlayerPrefs.GetInt(Constant.GetKeyChapterLocked(ci.chapter), 1);
        if (_cl == 1)
        {
            return true;
        }
        else if (_cl == -1)
        {
            return false;
        }

        return true;
    }
    public static void SetChapterLocked(ChapterInfo ci, bool locked)
    {
    }
    public static void UnlockChapter(ChapterInfo ci)
    {
        SetChapterLocked(ci, false);
    }
    public static string chapterNew
    {
        get
        {
            return _chapterNew;
        }

        set
        {
            // Saves any string as given, including one that names no chapter.
            _chapterNew = value;
            PlayerPrefs.SetString("chapter_new", _chapterNew);
        }
    }
    private static string _chapterNew;
    #endregion
    #region car
    public static int GetIndexCarPaint(CarInfo car)
    {
        // Paint index per car id, 0 when nothing is saved; SetIndexCarPaint writes without range
        // checking.
        return PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(car.carId), 0);
    }
    public static void SetIndexCarPaint(CarInfo car, int paintIndex)
    {
        PlayerPrefs.SetInt(Constant.GetKeyCarPaintIndex(car.carId), paintIndex);
    }
    public static bool GetCarLocked(CarInfo car)
    {
        return false;
    }
    public static void SetCarLocked(CarInfo car, bool locked)
    {
        if (locked)
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarLocked(car.carId), 1);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarLocked(car.carId), -1);
        }
    }
    public static void UnlockCar(CarInfo car)
    {
        SetCarLocked(car, false);
    }
    public static bool GetPaintLocked(PaintInfo pi)
    {
        // Paint that is not available reads as unlocked (false) without touching storage.
        // Available paint is locked when never saved and unlocked only when its key holds -1.
        if (pi.available)
        {
            int _pl = PlayerPrefs.GetInt(Constant.GetKeyCarPaintLocked(pi.paintId), 1);
            if (_pl == 1)
            {
                return true;
            }
            else if (_pl == -1)
            {
                return false;
            }

            return true;
        }
        return false;
    }
    #endregion

    public static int GetLevelPlayCount(int levelId)
    {
        return PlayerPrefs.GetInt(Constant.GetKeyLevelPlayCount(levelId), 0);
    }
    /// <summary>
    /// 获得关卡玩家次数格式 ("00"，"10"，"20"，"30")
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public static string GetLevelPlayCountFormat(int levelId)
    {
        int count = GetLevelPlayCount(levelId);
        int re = 0;
        // Buckets the raw count: 0 to 5 as themselves, 6 to 10 as 10, 11 to 30 as 20, above 30 as
        // 30. For example, 7 plays gives 10 and 31 gives 30. The bucket then goes to
        // Utils.FormatDoubleDigit.
        if (count <= 5)
        {
            re = count;
        }
        else if (count <= 10)
        {
            re = 10;
        }
        else if (count <= 30)
        {
            re = 20;
        }
        else
        {
            re = 30;
        }
        return Utils.FormatDoubleDigit(re);
    }
    public static void SetLevelPlayCount(int levelId, int count)
    {
        PlayerPrefs.SetInt(Constant.GetKeyLevelPlayCount(levelId), count);
    }
    public static void AddLevelPlayCount(int levelId)
    {
        // Reads and writes PlayerPrefs directly: a level with no saved count goes from 0 to 1.
        SetLevelPlayCount(levelId, GetLevelPlayCount(levelId) + 1);
    }
    public static int GetLevelFirstPass(int levelId)
    {
        // Returns the raw int rather than a bool: -1 when never saved, otherwise what
        // SetLevelFirstPass wrote (1 or -1).
        return PlayerPrefs.GetInt(Constant.GetKeyLevelFirstPass(levelId), -1);
    }
    public static void SetLevelFirstPass(int levelId, bool isIt)
    {
        if (isIt)
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelId), 1);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelId), -1);
        }
    }
    public static int GetLevelMedal(int levelNumber)
    {
        return PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(levelNumber), 0);
    }
    /// <summary>
    /// Keeps the level's best medal count; the medal total, and the rank it gives, grow by what the
    /// level gains.
    /// </summary>
    public static void SetLevelMedal(LevelInfo li, int medal)
    {
        int best = GetLevelMedal(li.levelId);
        // Example: best 2 and new 3 stores 3 and adds 1 to countMedal. A new value of 2 or less
        // changes nothing and skips the archive refresh.
        if (medal > best)
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelMedal(li.levelId), medal);
            AddCountMedal(medal - best);
            ArchiveInfoManager.Init();
        }
    }
    public static float GetLevelRecord(int levelNumber)
    {
        // -1f means no record saved. SetLevelRecord overwrites without comparing, so deciding
        // whether a new value is better is left to the caller.
        return PlayerPrefs.GetFloat(Constant.GetKeyLevelRecord(levelNumber), -1f);
    }
    public static void SetLevelRecord(int levelId, float value)
    {
        PlayerPrefs.SetFloat(Constant.GetKeyLevelRecord(levelId), value);
    }
    public static int GetLevelMaxspeed(int levelNumber)
    {
        return PlayerPrefs.GetInt(Constant.GetKeyLevelMaxspeed(levelNumber), 0);
    }
    public static void SetLevelMaxspeed(int levelNumber, int value)
    {
        PlayerPrefs.SetInt(Constant.GetKeyLevelMaxspeed(levelNumber), value);
    }
    public static void UpgradeLevelMaxspeed(CarInfo carInfo, int? value)
    {
        // A null value raises the stored stat by 1 (2 becomes 3); a given value replaces it. The
        // key is built from carInfo.carId, passed in as the levelNumber argument.
        if (value == null)
        {
            SetLevelMaxspeed(carInfo.carId, GetLevelMaxspeed(carInfo.carId) + 1);
        }
        else
        {
            SetLevelMaxspeed(carInfo.carId, (int)value);
        }
    }
    public static int GetLevelAccele(int levelNumber)
    {
        return PlayerPrefs.GetInt(Constant.GetKeyLevelAccele(levelNumber), 0);
    }
    public static void SetLevelAccele(int levelNumber, int value)
    {
        PlayerPrefs.SetInt(Constant.GetKeyLevelAccele(levelNumber), value);
    }
    public static void UpgradeLevelAccele(CarInfo carInfo, int? value)
    {
        // Same null-or-explicit rule as UpgradeLevelMaxspeed, for the accele stat keyed by car id.
        if (value == null)
        {
            SetLevelAccele(carInfo.carId, GetLevelAccele(carInfo.carId) + 1);
        }
        else
        {
            SetLevelAccele(carInfo.carId, (int)value);
        }
    }
    public static int GetLevelControl(int levelNumber)
    {
        return PlayerPrefs.GetInt(Constant.GetKeyLevelControl(levelNumber), 0);
    }
    public static void SetLevelControl(int levelNumber, int value)
    {
        PlayerPrefs.SetInt(Constant.GetKeyLevelControl(levelNumber), value);
    }
    public static void UpgradeLevelControl(CarInfo carInfo, int? value)
    {
        // Same null-or-explicit rule, for the control stat keyed by car id.
        if (value == null)
        {
            SetLevelControl(carInfo.carId, GetLevelControl(carInfo.carId) + 1);
        }
        else
        {
            SetLevelControl(carInfo.carId, (int)value);
        }
    }
    public static int GetLevelCrash(CarInfo carInfo)
    {
        // Unlike the other stat getters, this takes the CarInfo and reads by its carId, with 0
        // when unsaved.
        return PlayerPrefs.GetInt(Constant.GetKeyLevelCrash(carInfo.carId), 0);
    }
    public static void SetLevelCrash(int levelNumber, int value)
    {
        PlayerPrefs.SetInt(Constant.GetKeyLevelCrash(levelNumber), value);
    }
    public static void UpgradeLevelCrash(CarInfo carInfo, int? value)
    {
        // Same null-or-explicit rule; the increment reads through GetLevelCrash(carInfo).
        if (value == null)
        {
            SetLevelCrash(carInfo.carId, GetLevelCrash(carInfo) + 1);
        }
        else
        {
            SetLevelCrash(carInfo.carId, (int)value);
        }
    }
    /// <summary>
    /// 是否跳过了对应模式的介绍
    /// </summary>
    /// <param name="modeType"></param>
    /// <returns></returns>
    public static bool GetSkipModeIntroduce(int modeType)
    {
        // Uses 1/0 rather than the 1/-1 pair used elsewhere; a missing key reads 0, so intros are
        // not skipped by default.
        return PlayerPrefs.GetInt(Constant.GetKeySkipModeIntroduce(modeType), 0) == 1;
    }
    public static void SetSkipModeIntroduce(int modeType, bool skip)
    {
        PlayerPrefs.SetInt(Constant.GetKeySkipModeIntroduce(modeType), skip ? 1 : 0);
    }
    public static bool GetFirstRaceOfMode(int modeType)
    {
        // Falls back to 1, so every mode counts as a first race until SetFirstRaceOfMode(mode,
        // false) stores 0; any stored value other than 1 reads false.
        return PlayerPrefs.GetInt(Constant.GetKeyFirstRaceOfMode(modeType), 1) == 1;
    }
    public static void SetFirstRaceOfMode(int modeType, bool first)
    {
        PlayerPrefs.SetInt(Constant.GetKeyFirstRaceOfMode(modeType), first ? 1 : 0);
    }

}
