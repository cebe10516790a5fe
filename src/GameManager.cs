/*
 * Holds the game's global state in a lazily created singleton: the current level and its theme
 * lookup, death and finish flags, persisted currencies, sign-in and gift-pack counters, and ad,
 * purchase and rating control. getInstance builds it once, loading saved progress from PlayerPrefs
 * before it parses the ad configuration JSON. Scenes register themselves through SetGameScene and
 * SetCarScene, so later calls can reach cameras, UI labels and effect targets. Ad decisions read
 * keyed entries of that JSON (state, open_level, interval) against CurrentLevel and a shared
 * cooldown. Many actions report an analytics event through Track, which stamps the level, AB group
 * and app tag. Currencies, level and counters live in PlayerPrefs, so they outlast the instance,
 * which Clear can drop.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class GameManager
{
    /// <summary>
    /// 是否显示未开放的道具 
    /// </summary>
    public bool ShowUnopenItems = true;

    /// <summary>
    /// Set through SetGameScene. GameDie, GameFinish, the currency animations and the camera
    /// helpers use it directly, so they need a registered GameScene.
    /// </summary>
    private GameScene mGameScene;
    /// <summary>
    /// Used by GetGameWorld only when no GameScene is set.
    /// </summary>
    private CarScene mCarScene;

    //remote
    //是否从网上获取广告参数
    public bool IsGetWWWAdsInfo = false;
    /// <summary>
    /// Parsed ad and control config. It is loaded from Resources on the first getInstance, and
    /// RefreshRemoteParams replaces the whole object when remote JSON arrives. GetAdsInfo indexes
    /// it directly.
    /// </summary>
    public JsonData mAdsJson = null;
    /// <summary>
    /// Becomes true only after remote JSON has replaced the bundled config.
    /// </summary>
    public bool RemoteParamsIsRefresh = false;

    public bool WillAddInterstitial = true;

    /// <summary>
    /// Restored in InitData from the cheatingState pref, where 1 means true.
    /// </summary>
    public bool IsFreeAll = false;
    public bool IsCheatingSelectLevel = false;
    public bool TrialUse = true;

    /// <summary>
    /// Absolute 1-based level, loaded from the LevelIndex pref and advanced by NextLevel. It can
    /// exceed the number of authored levels, which GetFakeLevelIndex wraps.
    /// </summary>
    public int CurrentLevel = 1;
    /// <summary>
    /// Both are outputs of GetLevelInfoTemplate and are recomputed each time it runs.
    /// </summary>
    public int CurrentThemeIndex = 0;
    public int CurrentMiniIndex = 0;

    /// <summary>
    /// At most one of IsDie and IsFinish is set per run, because GameDie and GameFinish each return
    /// early when either is set. ResetGameData clears both.
    /// </summary>
    public bool IsDie = false;
    public bool IsFinish = false;

    // Ads
    public bool FB_COUNTRY_IS_CN = false;

    /// <summary>
    /// Default used until RefreshCloudParams overwrites it from GameController.AdsBtnShowTime,
    /// which already happens inside getInstance.
    /// </summary>
    public float GC_AdsBtnShowTime = 30;

    /// <summary>
    /// 3D GameObject
    /// T1_，T2_，T3_，Item_ 为父节点
    /// </summary>
    public Transform RootParent3D;

    public Car mHost;


    /// <summary>
    /// Per-run tallies, cleared only by ResetGameData(true).
    /// </summary>
    public int GainDiamondCount = 0;
    public int KillAICountTotal = 0;
    public int KillAICountType1 = 0;

    public int mRebornCount = 0;

    //暂时方案 记录试用状态
    public int TrialWeaponIndex = 0;
    public int TrialWeaponSlot = 0;
    public StoreTemplate TrialTemplate = null;

    public StoreTemplate NewWeaponTrial = null;
    public int TrialCarIndex = 0;
    public int NewOpenCarIndex = 0;
    public int mShowCarIndex = 0;

    public System.Action FinishTutorialCallback = null;

    /// <summary>
    /// True from the SetTimeScale call until its tween completes or ResumeTimeScale runs.
    /// </summary>
    public bool IsSlowTime = false;

    public enum eTrackActivityType
    {
        /// <summary>
        /// TrackActivity sends the number as activity_id and the enum value itself as
        /// activity_name.
        /// </summary>
        signin = 1,   //签到页面的每日签到。
        task = 2      //任务和用户分享页面任务页签的任务
    }

    /// <summary>
    /// 引导上报
    /// </summary>
    public enum eTrackGuideType
    {
        /// <summary>
        /// TrackGuide sends the number as guideid and the enum value as guidedesc.
        /// </summary>
        approachAttack = 1,  // 近战武器攻击
        skillAttack = 2,     // 远程武器攻击
        trap = 3             // 安放陷阱
    }

    public enum eTrackAdBehavior
    {
        /// <summary>
        /// TrackAd uses these names verbatim, through ToString, as analytics event names, so
        /// renaming a member renames the event.
        /// </summary>
        ohayoo_game_button_show,     //广告按钮展示
        ohayoo_game_button_click,    //广告按钮点击
        ohayoo_game_ad_click,        //广告点击
        ohayoo_game_show,            //广告展示请求
        ohayoo_game_show_end         //广告展示请求结果
    }

    /// <summary>
    /// 上报广告类型
    /// 
    /// 使用第三方上报sdk的， 上报的广告位ID参考下面的信息
    /// 
    /// "试用" ,  //试用按钮弹框点试用即是激励视频广告  "1"
    /// "升级",    //升级按钮  "2"
    /// "货币",   //复活弹出框(钞票加倍和奖券加倍的按钮都是) "3"
    /// "复活",   //复活弹出框(复活按钮的视频是) "4"
    /// "结束",   //插屏广告 "5"
    /// "重玩"     //挑战模式复活弹框 "6"
    /// 
    /// </summary>
    public enum eAdsTag
    {
        /// <summary>
        /// Member names double as string keys. GetCanRewardAds looks up the config entry named by
        /// ToString, and TrackAd reports the same string as ad_position, so a name must match its
        /// config key.
        /// </summary>
        none = 0,

        banner_game,
        inter_end,
        inter_die,

        inter_challenge_end,

        ad_reward_game_gotAdsCount,
        ad_reward_weapon_levelup,

        //购买开出
        ad_reward_diamond,

        //食物救援 领奖券补给
        ad_reward_diamond_airdrop,

        //游戏结算复活 / 联赛结算复活
        ad_reward_game_continue,
        ad_reward_game_challenge_continue,

        //翻倍
        ad_reward_bonus,

        //暂时方案 开始游戏
        ad_reward_game_finish,

        ad_reward_game_trial,        //试用

        ad_reward_game_signin         //签到额外奖励
    }

    /// <summary>
    /// 广告统计广告位类型
    /// </summary>
    public enum eTrack_ad_position_type
    {
        /// <summary>
        /// AdType2Description indexes its array with the value minus one, so these values must stay
        /// 1 to 6 with no gaps.
        /// </summary>
        trial = 1,
        upgrade = 2,
        currency = 3,
        revive = 4,
        interend = 5,
        interdie = 6
    }

    /// <summary>
    /// 广告统计广告位类型
    /// </summary>
    /// <param name="tag"></param>
    /// <returns></returns>
    public eTrack_ad_position_type AdsTag2AdType(eAdsTag tag)
    {
        // trial is the fallback for any tag with no case below, such as none and banner_game.
        eTrack_ad_position_type type = eTrack_ad_position_type.trial;
        switch (tag)
        {
            case eAdsTag.ad_reward_game_gotAdsCount:
            case eAdsTag.ad_reward_game_trial:
                type = eTrack_ad_position_type.trial;
                break;
            case eAdsTag.ad_reward_weapon_levelup:
                type = eTrack_ad_position_type.upgrade;
                break;
            case eAdsTag.ad_reward_diamond:
            case eAdsTag.ad_reward_diamond_airdrop:
            case eAdsTag.ad_reward_bonus:
            case eAdsTag.ad_reward_game_finish:
            case eAdsTag.ad_reward_game_signin:
                type = eTrack_ad_position_type.currency;
                break;
            case eAdsTag.ad_reward_game_continue:
            case eAdsTag.ad_reward_game_challenge_continue:
                type = eTrack_ad_position_type.revive;
                break;
            case eAdsTag.inter_end:
            case eAdsTag.inter_challenge_end:
                type = eTrack_ad_position_type.interend;
                break;
            case eAdsTag.inter_die:
                type = eTrack_ad_position_type.interdie;
                break;
        }
        return type;
    }

    /// <summary>
    /// 广告统计广告位类型描述
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string AdType2Description(eTrack_ad_position_type type)
    {
        // The enum value minus one picks the entry. For example, upgrade (2) reads index 1, and
        // interdie (6) reads the last entry, index 5.
        string[] array = new string[] { "试用", "升级", "货币", "复活", "结束", "重玩" };
        return array[(int)type - 1];
    }

    private  static GameManager sInstance = null;
    /// <summary>
    /// Order matters on first use. InitData loads saved progress, then RefreshAdsJson parses the
    /// config and RefreshCloudParams reads from it, so ad checks can run as soon as the instance is
    /// returned.
    /// </summary>
    public static GameManager getInstance()
    {
        if (sInstance == null)
        {
            sInstance = new GameManager();
            sInstance.InitData();

            sInstance.RefreshAdsJson();
        }
        return sInstance;
    }

    /// <summary>
    /// The next getInstance rebuilds the instance from PlayerPrefs and reloads the bundled JSON.
    /// Static fields such as sLastPlayAdsTag are not reset here.
    /// </summary>
    public static void Clear()
    {
        sInstance = null;
    }

    //从json文件读取到如何处理的参数  广告触发  还是天数控制广告显示
    public void RefreshAdsJson()
    {
        // Loads only once. After a remote refresh mAdsJson is non-null, so this call keeps the
        // remote data rather than reverting to the bundled file.
        if (mAdsJson == null)
        {
            TextAsset text = Resources.Load<TextAsset>("AdsControl/Ads");
            mAdsJson = JsonMapper.ToObject(text.text);
            RefreshCloudParams();
        }
    }

    /// <summary>
    /// 远程读取json的情况，发现有json返回
    /// </summary>
    /// <param name="str"></param>
    public void RefreshAdsJson(string str)
    {

    }

    /// <summary>
    /// Makes no presence check, so callers rely on the key existing. GetDefaultBool and
    /// GetCanRewardAds check Keys first.
    /// </summary>
    public JsonData GetAdsInfo(string name)
    {
        return mAdsJson[name];
    }

    public bool GetDefaultBool(string key)
    {
        // A missing key gives false. A present key is cast straight to bool.
        if (mAdsJson.Keys.Contains(key))
        {
            return (bool)mAdsJson[key];
        }
        return false;
    }

    /// <summary>
    /// Runs once per instance, before the ad JSON is loaded, so nothing here can read mAdsJson.
    /// </summary>
    private void InitData()
    {
        CurrentLevel = GetLevelIndex();
        GameApplication.Instance.SetKeyValue2NativeCode("play_lev", CurrentLevel.ToString());
        IsFreeAll = PlayerPrefs.GetInt("cheatingState", 0) == 1;
        // Stored as a string because the value is a long of seconds, and PlayerPrefs offers only
        // int, float and string.
        sNextSigninTime = long.Parse(PlayerPrefs.GetString("__next_signin_time__", "0"));
        // The first launch is saved once; isPlayIn24hours counts from it.
        firstLaunchTicks = long.Parse(PlayerPrefs.GetString("__first_launch_ticks__", System.DateTime.Now.Ticks.ToString()));
        PlayerPrefs.SetString("__first_launch_ticks__", firstLaunchTicks.ToString());
        PlayerPrefs.Save();
        // Clamping keeps the saved count between 0 and the number of sign-in templates. For
        // example, a saved 9 with 7 templates becomes 7.
        sSigninTimes = Mathf.Clamp(PlayerPrefs.GetInt("__signin__times__", 0), 0, SigninTemplate.Lis().Count);
        CurrentThemeIndex = 0;
        CurrentMiniIndex = 0;
        mRebornCount = 0;
        IsDie = false;
        IsFinish = false;
    }

    /// <summary>
    /// With resetAll false, the run's diamond, kill and reborn tallies are kept, and only the die
    /// and finish flags are re-armed.
    /// </summary>
    public void ResetGameData(bool resetAll)
    {
        if (resetAll)
        {
            GainDiamondCount = 0;
            KillAICountTotal = 0;
            KillAICountType1 = 0;
            mRebornCount = 0;
        }
        IsDie = false;
        IsFinish = false;
    }

    public void SetGameScene(GameScene gs)
    {
        mGameScene = gs;
    }

    public GameScene GetGameScene()
    {
        return mGameScene;
    }

    public void SetCarScene(CarScene cs)
    {
        mCarScene = cs;
    }

    public CarScene GetCarScene()
    {
        return mCarScene;
    }

    /// <summary>
    /// GameScene wins when both scenes are set. Unity's bool conversion also treats a destroyed
    /// scene object as absent.
    /// </summary>
    public GameWorldMap GetGameWorld()
    {
        if (mGameScene)
        {
            return mGameScene.ccMapRoot_GameWorldMap;
        }
        if(mCarScene)
        {
            return mCarScene.ccCarRoot_GameWorldMap;
        }
        return null;
    }

    public void AddPlayCount()
    {
    }


    /// <summary>
    /// 场景中心的level 存储的都是绝对值
    /// </summary>
    /// <returns></returns>
    public int GetLevelIndex()
    {
        return PlayerPrefs.GetInt("LevelIndex", 1);
    }

    public void NextLevel()
    {
        // Checked before the increment, so the register event fires when leaving level 1, and only
        // for the four listed app tags.
        if (CurrentLevel == 1)
        {
            if (GameApplication.Instance.appTag == "GU_an_cn" ||
                GameApplication.Instance.appTag == "OH_ios_cn" ||
                GameApplication.Instance.appTag == "OH_an_cn" ||
                GameApplication.Instance.appTag == "GU_an_gu")
            {
                Track("register");
            }
        }

        ++CurrentLevel;
        GameApplication.Instance.SetKeyValue2NativeCode("play_lev", CurrentLevel.ToString());
        // Stores the absolute level. The map level actually played is derived by
        // GetFakeLevelIndex.
        PlayerPrefs.SetInt("LevelIndex", CurrentLevel);
    }

    //原始关卡处理
    public LevelInfoTemplate GetLevelInfoTemplatePre()
    {
        // Asks for the previous level. On level 1 this is index 0, so GetLevelInfoTemplate returns
        // null.
        int levelIdx = GetFakeLevelIndex(false);
        return GetLevelInfoTemplate(levelIdx);
    }

    public LevelInfoTemplate GetLevelInfoTemplateCur()
    {
        int levelIdx = GetFakeLevelIndex(true);
        return GetLevelInfoTemplate(levelIdx);
    }

    public LevelInfoTemplate GetLevelInfoTemplate(int levelIdx)
    {
        // Walks the themes in order, subtracting each theme's level count until the index fits.
        // With themes of 10 and 15 levels and levelIdx 13, the first theme gives 13 > 10, so mini
        // becomes 3 and theme becomes 2. The second theme then returns LevelsList[2], leaving
        // CurrentThemeIndex 2 and CurrentMiniIndex 3.
        CurrentThemeIndex = 1;
        CurrentMiniIndex = levelIdx;
        // Index 0 means no level, so it returns null before the walk would read LevelsList[-1].
        if(CurrentMiniIndex == 0)
        {
            return null;
        }
        LevelInfoTemplate levelInfoTemplate = null;
        foreach (ThemeTemplate theme in ItemManager.Instance.ThemesInfo)
        {
            if (CurrentMiniIndex <= theme.LevelsList.Count)
            {
                levelInfoTemplate = theme.LevelsList[CurrentMiniIndex - 1];
                break;
            }
            else
            {
                CurrentMiniIndex -= theme.LevelsList.Count;
                ++CurrentThemeIndex;
            }
        }
        // Returns null when levelIdx exceeds the sum of all theme levels; the two indexes are then
        // left past the last theme.
        return levelInfoTemplate;
    }

    /// <summary>
    /// 获得关卡序号 超过关卡数就循环
    /// </summary>
    /// <param name="isCur"></param>
    /// <returns></returns>
    public int GetFakeLevelIndex(bool isCur)
    {
        // Wrapping applies only above the total. With 20 levels, level 45 gives 45 % 20 = 5. Level
        // 40 gives 0, which is mapped to 20, so the last level repeats instead of reading index 0.
        int idx = CurrentLevel;
        idx = isCur ? idx : idx - 1;
        int totalLevel = ItemManager.Instance.TotalLevel;
        if (idx > totalLevel)
        {
            idx = idx % totalLevel;
            idx = idx == 0 ? totalLevel : idx;
        }
        return idx;
    }

    /// <summary>
    /// Game Play Logic
    /// </summary>
    /// <param name="delay"></param>
    /// <param name="dieType"></param>
    public void GameDie(float delay, string dieType)
    {
        // Whichever of die or finish comes first wins. Later calls in the same run are ignored
        // until ResetGameData.
        if (IsDie || IsFinish) return;

        IsDie = true;
        mGameScene.GameDie(delay, dieType);
    }

    public void GameFinish(float delay)
    {
        if (IsFinish || IsDie) return;

        IsFinish = true;
        mGameScene.GameFinish(delay);
    }

    public void SlowTime(float rate, float duration)
    {
        // Drops the time scale at once, then after 0.5 s of real time ramps it back to 1 over
        // duration. For example, SlowTime(0.2f, 1f) runs at 0.2 for half a second, then climbs
        // linearly to 1 over one second.
        SampleSound2D.PlayEffect("9018");
        Time.timeScale = rate;
        SetTimeScale(1, duration, 0.5f);
    }

    public void ResumeTimeScale()
    {
        // Kills first so the running tween cannot overwrite the forced scale of 1 on a later
        // frame.
        KillTimeScale();
        Time.timeScale = 1;
        IsSlowTime = false;
    }

    public void KillTimeScale()
    {
        DOTween.Kill("SetTimeScale");
    }

    public void SetTimeScale(float timeScale, float duration = 0.3f, float delay = 0.0f)
    {
        IsSlowTime = true;
        // The shared id lets a new request cancel the running one. A killed tween never runs
        // OnComplete, so IsSlowTime stays true until a later tween completes or ResumeTimeScale.
        KillTimeScale();
        // SetUpdate(true) runs the tween on unscaled time, so it still advances while
        // Time.timeScale is low or zero.
        DOTween.To(() => Time.timeScale, (float v) => Time.timeScale = v, timeScale, duration)
            .SetDelay(delay)
            .SetEase(Ease.Linear)
            .SetUpdate(true)
            .SetId("SetTimeScale")
            .OnComplete(() =>
            {
                IsSlowTime = false;
                SampleSound2D.PlayEffect("9019");
            });
    }

    private void ShakeCamera()
    {
        // Runs on unscaled time, so the shake still plays during slow motion.
        GetGameScene().ccShakeCameraTransform.DOShakePosition(.6f, .6f, 32).SetEase(Ease.OutElastic).SetUpdate(true);
    }

    public void ChangeFollowCameraTarget(Transform target)
    {
        GetGameScene().ccFollowCamera_FollowCamera.Target = target;
    }

    public void SetCameraSpeedView(bool isSprint)
    {
        if (isSprint)
        {
            GetGameScene().SetCameraSprintView();
        }
        else
        {
            GetGameScene().SetCameraRunningView();
        }
    }

    public void AddCashCount(int addition, string source)
    {
        // Read-modify-write on PlayerPrefs with no lower bound, so a large negative addition
        // leaves a negative balance. For example, 100 with -30 stores 70 and tracks addorreduce 0,
        // mchange 30 and moneyleft 70.
        int count = GetCashCount();
        count += addition;
        SetCashCount(count);
        TrackCurrency("cash", addition >= 0 ? 1 : 0, Mathf.Abs(addition), count, source);
    }

    public void SetCashCount(int count)
    {
        PlayerPrefs.SetInt("CashCount", count);
    }

    public int GetCashCount()
    {
        return PlayerPrefs.GetInt("CashCount", 0);
    }

    public void FlyCash(Transform parentTransform)
    {
        mGameScene.RefreshCurrencyCount();

        // The particle effect flies toward the cash UI background. It is destroyed after 3 seconds
        // whether or not it has finished.
        GameObject obj = YHUtils.Instantiate("Effect/Currency/cash", parentTransform);
        obj.transform.localPosition = Vector3.zero;
        obj.GetComponent<ParticleSystemTarget>().Target = GetGameScene().ccCashBgTransform;
        obj.GetComponent<ParticleSystem>().Play();
        GameObject.Destroy(obj, 3.0f);
    }

   public void ShowCashAdditionAction(int addition, float duration, float delay)
    {
        // Animates only the displayed number, from the value stored at call time to that value
        // plus addition; the stored count is not changed. To show old to new, call this before
        // AddCashCount.
        int cur = GetCashCount();
        int to = cur + addition;
        DOTween.To(() => cur, (int a) =>
        {
            cur = a;
            mGameScene.RefreshCash(cur);
        }, to, duration)
        .SetDelay(delay)
        .SetEase(Ease.Linear)
        .SetUpdate(true);
    }

    public void ShowDiamondAdditionAction(int addition, float duration, float delay)
    {
        // Same pattern as ShowCashAdditionAction, refreshing the diamond label instead.
        int cur = GetDiamondCount();
        int to = cur + addition;
        DOTween.To(() => cur, (int a) =>
        {
            cur = a;
            mGameScene.RefreshDiamond(cur);
        }, to, duration)
        .SetDelay(delay)
        .SetEase(Ease.Linear)
        .SetUpdate(true);
    }

    public void AddDiamondCount(int addition, string source)
    {
        int count = GetDiamondCount();
        count += addition;
        SetDiamondCount(count);
        TrackCurrency("diaomnd", addition >= 0 ? 1 : 0, Mathf.Abs(addition), count, source);
    }

    public void SetDiamondCount(int count)
    {
        PlayerPrefs.SetInt("DiamondCount", count);
    }

    public int GetDiamondCount()
    {
        return PlayerPrefs.GetInt("DiamondCount", 0);
    }

    public void FlyDiamond(Transform parentTransform, bool refreshCount)
    {
        // With refreshCount false, the labels are left for the caller to update.
        if (refreshCount)
            mGameScene.RefreshCurrencyCount();

        GameObject obj = YHUtils.Instantiate("Effect/Currency/diamond", parentTransform);
        obj.transform.localPosition = Vector3.zero;
        obj.GetComponent<ParticleSystemTarget>().Target = GetGameScene().ccDiamondBgTransform;
        obj.GetComponent<ParticleSystem>().Play();
        GameObject.Destroy(obj, 3.0f);
    }

    public void FlyDiamondByPos(Transform posTrans, bool refreshCount)
    {
        if (refreshCount)
            mGameScene.RefreshCurrencyCount();

        // Spawns under posTrans's parent at posTrans's local position, so the effect appears where
        // posTrans is without becoming its child.
        GameObject obj = YHUtils.Instantiate("Effect/Currency/diamond", posTrans.parent);
        obj.transform.localPosition = posTrans.localPosition;
        obj.GetComponent<ParticleSystemTarget>().Target = GetGameScene().ccDiamondBgTransform;
        obj.GetComponent<ParticleSystem>().Play();
        GameObject.Destroy(obj, 3.0f);
    }

    public void SetFlagCount(int count)
    {
        PlayerPrefs.SetInt("Flag", count);
    }

    public int GetFlagCount()
    {
        return PlayerPrefs.GetInt("Flag", 0);
    }

    public void ShowFlagAdditionAction(int addition, float duration, float delay)
    {
        // Same pattern as ShowCashAdditionAction, refreshing the flag label.
        int cur = GetFlagCount();
        int to = cur + addition;
        DOTween.To(() => cur, (int a) =>
        {
            cur = a;
            mGameScene.RefreshFlag(cur);
        }, to, duration)
        .SetDelay(delay)
        .SetEase(Ease.Linear)
        .SetUpdate(true);
    }

    /// <summary>
    /// Same flow as AddCashCount, persisted under the Flag key.
    /// </summary>
    public void AddFlagCount(int addition, string source)
    {
        int count = GetFlagCount();
        count += addition;
        SetFlagCount(count);
        TrackCurrency("flag", addition >= 0 ? 1 : 0, Mathf.Abs(addition), count, source);
    }

    public void TapticImpact(YHApplication.TapticImpactType tapticImpactType)
    {
        // With haptics turned off there is no camera shake either, since the shake lives inside
        // this check.
        if (!GameApplication.Instance.IsTapticImpactOpened)
        {
            return;
        }
        switch (tapticImpactType)
        {
            case YHApplication.TapticImpactType.Light:
                break;
            case YHApplication.TapticImpactType.Medium:
                // DOKill(true) completes any running shake first, which returns the camera to its
                // rest position, so a new shake never starts from an offset.
                mGameScene.ccShakeCamera_Transform.DOKill(true);
                mGameScene.ccShakeCamera_Transform.DOShakePosition(.5f, .6f, 32).SetEase(Ease.OutElastic);
                break;
            case YHApplication.TapticImpactType.Heavy:
                mGameScene.ccShakeCamera_Transform.DOKill(true);
                mGameScene.ccShakeCamera_Transform.DOShakePosition(.5f, .6f, 32).SetEase(Ease.OutElastic);
                break;
        }
        TapticImpactOnAndroid();
    }

    public void TapticImpactOnAndroid()
    {

    }

    public void UEvent(string eventName, Dictionary<string, object> dic)
    {
        // Dictionary.Add throws if the caller already put an ABT key. The caller's dictionary is
        // also modified in place.
        dic.Add("ABT", ABTestManager.abtValue);
        GameApplication.Instance.AnalyticsCustom(eventName, dic);

        // The console copy only adds rich-text colors for reading and does not change what is
        // sent.
        string str = string.Format("[<color=#FF3535>{0}</color>]\n", eventName);
        foreach (KeyValuePair<string, object> de in dic)
        {
            str += string.Format("<color=#009F00>{0}</color> : <color=#6060D0>{1}</color>\n", de.Key, de.Value);
        }
        Debug.Log(str);
    }

    public void Track(string eventName, Dictionary<string, object> parameters, string eventToken = null)
    {
        // Without a token, the caller's dictionary gets level, level_name, ABT and AppTag set by
        // indexer, which overwrites any same-named keys. With a token, parameters are ignored and
        // only the event name and token are sent.
        if (eventToken == null)
        {
            parameters["level"] = CurrentLevel;
            parameters["level_name"] = CurrentLevel;
            parameters["ABT"] = ABTestManager.abtValue;
            parameters["AppTag"] = GameApplication.Instance.appTag;

            GameApplication.Instance.AnalyticsCustom(eventName, parameters);
        }
        else
        {
            GameApplication.Instance.AnalyticsCustomWithEventToken(eventName, eventToken);
        }
    }

    public void Track(string eventName, string key, object value)
    {
        Track(eventName, new Dictionary<string, object> { { key, value } });
    }

    public void Track(string eventName)
    {
        Track(eventName, new Dictionary<string, object> { });
    }

    /// <summary>
    /// 区分引导教学的类型
    /// </summary>
    /// <param name="step"></param>
    public void TrackGuide(eTrackGuideType step)
    {
        // guidedesc holds the enum value itself, not its number.
        var element = new Dictionary<string, object>
        {
            {"guideid", (int)step},
            {"guidedesc", step}
        };
        Track("ohayoo_game_guide", element);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="type"></param>
    /// <param name="addOrReduce"></param>
    /// <param name="mChange"></param>
    /// <param name="left"></param>
    /// <param name="reason"></param>
    public void TrackCurrency(string type, int addOrReduce, int mChange, int left, string reason)
    {
        // addOrReduce is 1 for a gain and 0 for a loss, mChange is the magnitude and left is the
        // new balance, as the Add*Count methods build them.
        var element = new Dictionary<string, object>
        {
            {"moneytype", type},
            {"addorreduce", addOrReduce},
            {"mchange", mChange},
            {"moneyleft", left},
            {"reason", reason}
        };
        Track("ohayoo_game_moneyflow", element);
    }

    public void TrackWeaponLevelUp(string page, string unlockid, int bef, int af, string moneytype, int spendcoin)
    {
        var element = new Dictionary<string, object>
        {
            {"page",page},
            {"unlockid",unlockid},
            {"uptype","level"},
            {"bef",bef},
            {"af",af},
            {"moneytype",moneytype},
            {"spendcoin",spendcoin},
        };
        Track("ohayoo_game_bufflevelup", element);
    }

    public void TrackItemsUnlock(string unlocktype, string unlockid, int spendcoin)
    {
        // Reads the diamond balance at call time, so calling after the deduction reports the
        // amount left after spending.
        int coinleft = GetDiamondCount();
        var element = new Dictionary<string, object>
        {
            {"unlocktype",unlocktype},
            {"unlockid",unlockid},
            {"spendcoin",spendcoin},
            {"leftcoin",coinleft}
        };
        Track("ohayoo_game_unlock", element);
    }

    public void TrackActivity(eTrackActivityType type, string reward_name, int reward_num, object ext)
    {
        var element = new Dictionary<string, object>
        {
            {"activity_id",(int)type},
            {"activity_name",type},
            {"reward_name",reward_name},// ,活动奖励，流量卡、头像框、成就章、爱心等
            {"reward_num",reward_num},// 奖励数量
            {"ext",ext}// 扩展字段，非必填，可以在这里上报奖励时间，游戏币种类和当前的ab实验数
        };
        Track("gt_activity", element);
    }

    /// <summary>
    /// 远程配置
    /// </summary>
    public void RefreshRemoteParams()
    {
        // A null reply keeps the current config. Otherwise the whole object is replaced, so the
        // remote JSON must carry every key that the ad checks and RefreshCloudParams read.
        JsonData remoteJson = GameApplication.Instance.GetRemoteOriginalJsonData();
        if (remoteJson != null)
        {
            RemoteParamsIsRefresh = true;
            mAdsJson = remoteJson;
            RefreshCloudParams();
        }
    }

    /// <summary>
    /// 读取远程控制的配置参数
    /// </summary>
    public void RefreshCloudParams()
    {
        JsonData gameControllerJson = GetAdsInfo("GameController");
        // Going through ToString before parsing accepts the value whether the JSON stores it as an
        // integer or a decimal.
        GC_AdsBtnShowTime = float.Parse(gameControllerJson["AdsBtnShowTime"].ToString());
    }

    /// <summary>
    /// 读取远程控制的配置参数
    /// </summary>
    public void RefreshGameControlJsonData()
    {
    }
    /// <summary>
    /// ad_banner
    /// </summary>
    /// <returns></returns>
    public void ShowBanner()
    {
        bool isShow = true;
        JsonData jsonData = GetAdsInfo("Banner");
        // For example, open_level 3 at CurrentLevel 2 shows nothing, and state 0 hides the banner
        // at any level.
        int state = (int)jsonData["state"];
        if (state == 0)
            isShow = false;

        int needLevel = (int)jsonData["open_level"];
        if (needLevel > CurrentLevel)
            isShow = false;

        if (isShow)
        {
            HideBanner();
            GameApplication.Instance.ShowBanner(false);
        }
    }

    /// <summary>
    /// ad_banner
    /// </summary>
    /// <returns></returns>
    public void HideBanner()
    {
        GameApplication.Instance.HideBanner();
    }

    /// <summary>
    /// 广告显示控制，
    /// 
    /// 这个很重要，因为涉及版本兼容的问题
    /// 
    /// 针对广告需求而言，有的版本ab改变广告的展示策略，有的不改变，如果版本兼容不好，
    /// 那就不是只影响当前版本ab测试的问题了
    /// 
    /// 我们接入时考虑两个方向
    /// 
    /// 1. 第一批广告控制所有的广告展示短时，如：ad_inter_A
    /// 
    /// 2. 之后新需求 就用新的命名，如：ad_inter_A_ == 3 ， ad_inter_B_ == 3
    /// </summary>
    /// <param name="adsTag"></param>
    public void ShowInterstitial(eAdsTag adsTag, System.Action callback)
    {
        // Settings come from the AB-specific entry, but the cooldown key always uses the default
        // name, so all variants share one cooldown.
        string defaultName = GetInterstitialAdsDefault();
        string name = GetInterstitialAdsNameWithABT();

        bool canInterstitialAds = GetCanInterstitialAds(adsTag, name, defaultName);
        if (canInterstitialAds == false)
        {
            // Every path calls callback once: at once when gated, at once when no ad is loaded, or
            // inside ShowInterstitialAd's completion.
            callback();
            return;
        }

        // The show request is tracked before availability is known, and the outcome follows as
        // success or failed.
        TrackAdShow(adsTag);

        if (GameApplication.Instance.IsInterstitialAdAvailable())
        {
            SendInterstitialAdsSuccess(adsTag);
            GameApplication.Instance.ShowInterstitialAd(() =>
            {
                // The cooldown restarts only in the show completion, so gated or unavailable
                // attempts do not push back the next one.
                SetInterstitialAdsNextCD(defaultName);
                callback();
            });
        }
        else
        {
            SendInterstitialAdsFail(adsTag);
            callback();
        }
    }

    public string GetInterstitialAdsDefault()
    {
        return "ad_inter";
    }

    public string GetInterstitialAdsNameWithABT()
    {
        string name = GetInterstitialAdsDefault();

        // For example, if ABTestManager.Get() returns B and the config has ad_inter_B, that entry
        // is used; otherwise ad_inter is used.
        string abtName = name + "_" + ABTestManager.Get();
        if (mAdsJson.Keys.Contains(abtName))
        {
            return abtName;
        }

        return name;
    }

    public bool GetCanInterstitialAds(eAdsTag adsTag, string nameWithABT, string defaultName)
    {
        // Every check runs with no early return. A running cooldown reports cd; otherwise any
        // other block (state 0, level below open_level, or ads disabled) reports failed. So this
        // method sends at most one result event.
        bool isOn = true;

        bool isTimeCD = false;

        JsonData jsonData = GetAdsInfo(nameWithABT);
        int state = (int)jsonData["state"];
        if (state == 0)
            isOn = false;

        int needLevel = (int)jsonData["open_level"];
        if (needLevel > CurrentLevel)
            isOn = false;

        // interval is read from the selected entry but checked against the shared defaultName +
        // "_CD" timestamp.
        float timeInterval = float.Parse(jsonData["interval"].ToString());
        if (ZJHelper.GetTimeIsOut(defaultName + "_CD", timeInterval) == false)
        {
            isTimeCD = true;

            isOn = false;

            SendInterstitialAdsCd(adsTag);
        }

        if (GameApplication.Instance.AdsDisable)
            isOn = false;

        if (isTimeCD == false && isOn == false)
        {
            SendInterstitialAdsFail(adsTag);
        }

        return isOn;
    }

    public void SetInterstitialAdsNextCD(string adsName)
    {
        ZJHelper.SetNowTime(adsName + "_CD");
    }

    public void SendInterstitialAdsFail(eAdsTag adsTag)
    {
        TrackAdShowEnd(adsTag, "failed");
    }

    public void SendInterstitialAdsSuccess(eAdsTag adsTag)
    {
        TrackAdShowEnd(adsTag, "success");
    }

    public void SendInterstitialAdsCd(eAdsTag adsTag)
    {
        TrackAdShowEnd(adsTag, "cd");
    }

    public bool GetCanRewardAds(eAdsTag adsTag, bool defaultAuthority = false)
    {
        bool isOn = true;
        // The tag name is the config key, for example ad_reward_bonus. A missing entry returns
        // defaultAuthority, which is false unless given. AdsDisable is not consulted here.
        if (mAdsJson.Keys.Contains(adsTag.ToString()) == false)
        {
            return defaultAuthority;
        }

        JsonData jsonData = GetAdsInfo(adsTag.ToString());
        int state = (int)jsonData["state"];
        if (state == 0)
            isOn = false;

        int needLevel = (int)jsonData["open_level"];
        if (needLevel > CurrentLevel)
            isOn = false;

        return isOn;
    }

    /// <summary>
    /// Remembered so OnADWasClicked can attribute a click to the last ad shown. Before any show it
    /// is none, which reports as position type trial.
    /// </summary>
    private static eAdsTag sLastPlayAdsTag = eAdsTag.none;

    public void TrackAdShow(eAdsTag adsTag)
    {
        sLastPlayAdsTag = adsTag;

        //场景
        GameApplication.Instance.SetKeyValue2NativeCode("rit_scene", "0");
        // Sends the numeric position type; for example, inter_die gives 6.
        GameApplication.Instance.SetKeyValue2NativeCode("rit_scene_describe", ((int)AdsTag2AdType(adsTag)).ToString());

        TrackAd(eTrackAdBehavior.ohayoo_game_show, adsTag);
    }

    public void TrackAdShowEnd(eAdsTag adsTag, string result)
    {
        TrackAd(eTrackAdBehavior.ohayoo_game_show_end, adsTag, result);
    }

    public void TrackAdButtonClick(eAdsTag adsTag)
    {
        TrackAd(eTrackAdBehavior.ohayoo_game_button_click, adsTag);
    }

    public void TrackAd(eTrackAdBehavior behavior, eAdsTag adsTag, string result = "")
    {
        // inter_end, inter_die and inter_challenge_end are reported as interstitials.
        bool isInterstitial = adsTag == eAdsTag.inter_end || adsTag == eAdsTag.inter_die || adsTag == eAdsTag.inter_challenge_end;
        var track = new Dictionary<string, object>
        {
            {"ad_type", isInterstitial ? "inter" : "rv"},
            {"rit_id", isInterstitial ? "INTERSTITIAL_AD_SLOT_ID" : "REWARDED_AD_SLOT_ID"},
            {"ad_position", adsTag.ToString()},    // 点击的广告，只能上报约定的
            {"ad_position_type", AdType2Description(AdsTag2AdType(adsTag))},    // 点击的广告，只能上报约定的
        };
        // Only show_end passes a result, so show and click events omit the key.
        if (result != string.Empty)
        {
            track["result"] = result;
        }

        Track(behavior.ToString(), track);
    }

    public void OnADWasClicked()
    {
        TrackAd(eTrackAdBehavior.ohayoo_game_ad_click, sLastPlayAdsTag);
    }
#region 广告内购

    /// <summary>
    /// Taken as the first entry of IapProdcuts, so the order of the product list decides which item
    /// removes ads.
    /// </summary>
    public static YHApplication.IapProduct noadsIapProduct
    {
        get
        {
            return GameApplication.Instance.IapProdcuts[0];
        }
    }

    public void RemoveAds(System.Action callback = null)
    {
        // When ads are already disabled there is no purchase and no event.
        if (GameApplication.Instance.AdsDisable) return;

        GameApplication.Instance.IapBuy(noadsIapProduct.productId, (bool b, string iapID, string receipt) => 
        {
            // callback runs only on success, while the click event is sent with the result either
            // way.
            if (b)
            {
                GameApplication.Instance.DisableAds();
                if (callback != null) { callback(); }
            }

            SendNoAdsClickEvent(b);
        });
    }

    public void Restore(System.Action callback = null)
    {
        GameApplication.Instance.IapRestore((List<string> ids, List<string> receipts) =>
        {
            // Ads are disabled only if the no-ads id is among the restored ids, but the restore
            // event reports true for any non-empty restore.
            if (ids != null && ids.Contains(noadsIapProduct.productId))
            {
                GameApplication.Instance.DisableAds();
                if (callback != null) { callback(); }
            }

            SendRestoreEvent(ids != null && ids.Count > 0);
        });
    }

    public void SendNoAdsClickEvent(bool result)
    {
        var data = new Dictionary<string, object>();
        data["result"] = result;

        Track("UEvent_NoAds", data);
    }
    public void SendRestoreEvent(bool result)
    {
        var data = new Dictionary<string, object>();
        data["result"] = result;

        Track("UEvent_Restore", data);
    }
#endregion

#region 签到和airdrop
    private static long firstLaunchTicks = 0;
    /// <summary>
    /// True while less than a day's worth of ticks has passed on the local clock since the saved
    /// first launch.
    /// </summary>
    public static bool isPlayIn24hours
    {
        get
        {
            // firstLaunchTicks is the saved first launch, set when the GameManager starts.
            return System.DateTime.Now.Ticks - firstLaunchTicks < System.TimeSpan.TicksPerDay;
        }
    }

    public static int nowDay
    {
        get
        {
            // Counts local days from DateTime's zero tick. It serves as a key suffix, so per-day
            // counters start fresh at local midnight.
            return (int)(System.DateTime.Now.Ticks / System.TimeSpan.TicksPerDay);
        }
    }

    public static long nowTime
    {
        get
        {
            // Whole seconds on the local clock, the same unit as sNextSigninTime.
            return System.DateTime.Now.Ticks / System.TimeSpan.TicksPerSecond;
        }
    }

    public static long nextDay00Time
    {
        get
        {
            // Seconds at the start of the next local day. For example, at 23:00 this is 3600 more
            // than nowTime.
            return ((System.DateTime.Now.Ticks / System.TimeSpan.TicksPerDay + 1) * System.TimeSpan.TicksPerDay) / System.TimeSpan.TicksPerSecond;
        }
    }

    public int dailyAirdropGiftpackClickTimes
    {
        get
        {
            // A new key each day, so the count reads 0 on a new day. Earlier days' keys stay
            // stored.
            return PlayerPrefs.GetInt("dailyAirdropGiftpackClickTimes_" + nowDay, 0);
        }
        set
        {
            PlayerPrefs.SetInt("dailyAirdropGiftpackClickTimes_" + nowDay, value);
            PlayerPrefs.Save();
        }
    }

    public int attGiftpackDisplayTimes
    {
        get
        {
            return PlayerPrefs.GetInt("attGiftpackDisplayTimes", 0);
        }
        set
        {
            PlayerPrefs.SetInt("attGiftpackDisplayTimes", value);
            PlayerPrefs.Save();
        }
    }

    public bool attGiftpackEnable
    {
        get
        {
            return GameApplication.Instance.GetRemoteBool("attGiftpackEnable", false);
        }
    }

    public int attGiftpackMaxDisplayTimes
    {
        get
        {
            return GameApplication.Instance.GetRemoteInt("attGiftpackMaxDisplayTimes", 3);
        }
    }

    public bool attGiftpackRewardsGetted
    {
        get
        {
            return PlayerPrefs.GetInt("attGiftpackRewardsGetted", 0) == 1;
        }
        set
        {
            // Stored as 1 or 0 because PlayerPrefs has no bool type.
            PlayerPrefs.SetInt("attGiftpackRewardsGetted", value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public bool dailyAirdropATTGiftpackShowed
    {
        get
        {
            // A per-day key like the click counter, but with no separator before the day number.
            return PlayerPrefs.GetInt("dailyAirdropATTGiftpackShowed" + nowDay, 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("dailyAirdropATTGiftpackShowed" + nowDay, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public int attGiftpackRewardCount
    {
        get
        {
            return GameApplication.Instance.GetRemoteInt("attGiftpackRewardCount", 300);
        }
    }

    /// <summary>
    /// Loaded (clamped) in InitData and written through signinTimes, which also saves them.
    /// </summary>
    public int sSigninTimes = 0;
    public long sNextSigninTime = 0;
    public System.Action onSignin = null;

    public int signinTimes { 
        get
        {
            return sSigninTimes;
        } 
        // Setting any value starts a lock that lasts until the next local midnight. onSignin fires
        // before the values are saved.
        set
        {
            sSigninTimes = value;
            sNextSigninTime = nextDay00Time;

            if (onSignin != null)
            {
                onSignin();
            }

            PlayerPrefs.SetString("__next_signin_time__", sNextSigninTime.ToString());
            PlayerPrefs.SetInt("__signin__times__", value);
            PlayerPrefs.Save();
        }
    }

    public int signinRemainingTimes
    {
        get 
        { 
            // Seconds left until the stored next-sign-in time, never below 0. For example, signing
            // in at 23:00 leaves 3600.
            return (int)System.Math.Max(0, sNextSigninTime - nowTime);
        }
    }

    public bool canSignin
    {
        get
        {
            // Also true on a first run, since sNextSigninTime loads as 0.
            return signinRemainingTimes == 0;
        }
    }
#endregion

#region 评价
    public void OnShowRateInGame(System.Action beforeCb, System.Action afterCb)
    {
        // Goes through the singleton rather than this; with a single instance the two are the
        // same.
        GameManager.getInstance().RateInGame(beforeCb, afterCb);
    }

    public static bool ratingsGuide
    {
        get
        {
            return GameApplication.Instance.GetRemoteBool("ratingsGuide", false);
        }
    }

    private static int RateInGameTimes 
    {
        get
        {
            return PlayerPrefs.GetInt("RateInGameTimes", 0);
        }
        set
        {
            PlayerPrefs.SetInt("RateInGameTimes", value);
            PlayerPrefs.Save();
        }
    }

    private static int LastRateInGameDay
    {
        get
        {
            return PlayerPrefs.GetInt("LastRateInGameDay", 0);
        }
        set
        {
            PlayerPrefs.SetInt("LastRateInGameDay", value);
            PlayerPrefs.Save();
        }
    }

    public void RateInGame(System.Action beforeCb, System.Action afterCb)
    {
        int today = nowDay;
        // Prompts at most once per local day and at most twice overall, at a level of at least 6
        // times the next count. The first prompt needs level 6; after a decline the count is 1, so
        // level 12 and a later day are needed. A like adds a second increment, which reaches 2 and
        // ends prompts. If any check fails, neither callback runs.
        if (GameApplication.Instance.CanRateInGame() && ratingsGuide && today > LastRateInGameDay && RateInGameTimes < 2 && CurrentLevel >= (RateInGameTimes + 1) * 6)
        {
            beforeCb();

            // Saved before the panel opens, so a prompt counts even if it is never answered.
            RateInGameTimes++;
            LastRateInGameDay = today;
            RatePanel.Create(mGameScene.ccCanvasTransform, (like) => 
            {
                if (like)
                {
                    RateInGameTimes++;
                    GameApplication.Instance.RateInGame();
                }
                
                afterCb();
            });
        }
    }
#endregion

    public Vector2 GetUGUIPosition(RectTransform parent, Vector3 worldPosition)
    {
        Vector2 localPoint;
        // The world point goes to screen space through the main camera, then into the parent
        // rect's local space through the canvas camera.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(parent, mGameScene.ccMainCamera_Camera.WorldToScreenPoint(worldPosition), mGameScene.ccCanvasCamera_Camera, out localPoint);
        return localPoint;
    }

    /// <summary>
    /// ITO effect
    /// </summary>
    /// <param name="name"></param>
    /// <param name="parent"></param>
    /// <param name="delayDestroy"></param>
    public Transform PlayITOEffect(string name, Transform parent, float delayDestroy = 0)
    {
        // An empty name falls back to the ErrorDefault prefab. With delayDestroy 0 or less, the
        // instance is not scheduled for destruction and the caller owns it.
        if(name == string.Empty)
        {
            name = "ErrorDefault";
        }
        GameObject instance = YHUtils.Instantiate("Effect/ITO/" + name, parent);
        if(delayDestroy > 0)
        {
            GameObject.Destroy(instance, delayDestroy);
        }
        return instance.transform;
    }

    /// <summary>
    /// Weapon effect 
    /// </summary>
    /// <param name="name"></param>
    /// <param name="parent"></param>
    /// <param name="delayDestroy"></param>
    public Transform PlayWeaponEffect(string name, Transform parent, float delayDestroy = 0)
    {
        if (name == string.Empty)
        {
            name = "ErrorDefault";
        }
        GameObject instance = YHUtils.Instantiate("Effect/Weapon/" + name, parent);
        if (delayDestroy > 0)
        {
            GameObject.Destroy(instance, delayDestroy);
        }
        return instance.transform;
    }

    public void PlayEffects(GameObject obj)
    {
        if (!obj)
            return;

        if (obj.GetComponent<ParticleSystem>())
            obj.GetComponent<ParticleSystem>().Play();

        // This GetComponentsInChildren overload includes the root itself and skips inactive
        // children.
        ParticleSystem[] particleSystems = obj.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particleSystems.Length; i++)
            particleSystems[i].Play();
    }

    public void StopEffects(GameObject obj)
    {
        if (!obj)
            return;

        if (obj.GetComponent<ParticleSystem>())
            obj.GetComponent<ParticleSystem>().Stop();

        ParticleSystem[] particleSystems = obj.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particleSystems.Length; i++)
            particleSystems[i].Stop();
    }

    public void PlayEffect(string key)
    {
        // Sounds are muted once the run has died or finished.
        if (!IsFinish && !IsDie)
        {
            SampleSound2D.PlayEffect(key);
        }
    }

    /// <summary>
    /// level Param 用于表现，可能比真实的level值高
    /// </summary>
    /// <returns></returns>
    public int GetLevelParam()
    {
        // In challenge mode the shown level comes from ChallengeManager and can differ from
        // CurrentLevel.
        if (GameScene.sceneMode == GameScene.SceneMode.challenge)
        {
            return ChallengeManager.instance.levelParam;
        }
        return CurrentLevel;
    }

    /// <summary>
    /// 升级
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    public string GetWeaponTemplateUpgradeCost(WeaponTemplate t)
    {
        int idx = 0;
        if (idx == 3)
        {
            return t.UpgradeCost_3;
        }
        if (idx == 2)
        {
            return t.UpgradeCost_2;
        }
        return t.UpgradeCost_1;
    }
    /// <summary>
    /// 获取属性值参数
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    public string GetWeaponTemplateAP(WeaponTemplate t)
    {
        int idx = 0;
        if (idx == 3)
        {
            return t.AP_3;
        }
        if (idx == 2)
        {
            return t.AP_2;
        }
        return t.AP_1;
    }

    public string GetWeaponTemplatePower(WeaponTemplate t)
    {
        int idx = 0;
        if (idx == 3)
        {
            return t.Power_3;
        }
        if (idx == 2)
        {
            return t.Power_2;
        }
        return t.Power_1;
    }

    public string GetWeaponTemplateHP(WeaponTemplate t)
    {
        int idx = 0;
        if (idx == 3)
        {
            return t.HP_3;
        }
        if (idx == 2)
        {
            return t.HP_2;
        }
        return t.HP_1;
    }

    public float GetCarTemplateHP(CarTemplate t)
    {
        int idx = 0;
        if (idx == 3)
        {
            return t.HP_3;
        }
        if (idx == 2)
        {
            return t.HP_2;
        }
        return t.HP_1;
    }

    public float GetCarTemplatePower(CarTemplate t)
    {
        int idx = 0;
        if (idx == 3)
        {
            return t.Power_3;
        }
        if (idx == 2)
        {
            return t.Power_2;
        }
        return t.Power_1;
    }

    public float GetAITemplateHPBase(AITemplate t)
    {
        int idx = 0;
        if (idx == 3)
        {
            return t.HPBase_3;
        }
        if (idx == 2)
        {
            return t.HPBase_2;
        }
        return t.HPBase_1;
    }

    /// <summary>
    /// 读取3种滚动数据
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public float GetAITemplateABTString(string s)
    {
        string[] strs = s.Split('_');
        int idx = 0;
        if (idx == 3)
        {
            return float.Parse(strs[2]);
        }
        if (idx == 2)
        {
            return float.Parse(strs[1]);
        }
        return float.Parse(strs[0]);
    }

    public float GetGlobalTemplateABTString(string s)
    {
        int idx = 0;
        string post = "1";
        if (idx == 3)
        {
            post = "3";
        }
        else if (idx == 2)
        {
            post = "2";
        }
        else
        {
            post = "1";
        }
        return GlobalTemplate.Tem(string.Format("{0}_{1}", s, post)).value;
    }
}
