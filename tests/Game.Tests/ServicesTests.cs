/*
 * Tests that start the game through World on a reset engine with cleared saved progress, drive it
 * frame by frame, and check the console log, UI labels, PlayerPrefs and manager state. Every test
 * begins with World.Start or World.Fresh, which resets the log, prefs, the GameManager singleton
 * and the config tables, so no test sees another's state. Several tests call GameManager.Clear and
 * then getInstance to act as a new session reading back what the last one saved.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// App start, focus, back key, currencies, ad gating and config tables, and the rules
/// under them.
/// </summary>
public class ServicesTests
{

    /// <summary>
    /// Counts non-overlapping occurrences of a literal string in everything logged since the last
    /// World.Fresh; Regex.Escape keeps brackets such as "[Ads]" from being read as a character
    /// class.
    /// </summary>
    private static int Count(string text)
    {
        return Regex.Matches(World.Log, Regex.Escape(text)).Count;
    }

    [Fact]
    public void AppStart_LoadsConfigPicksGroupTracksAndOpensGameScene()
    {
        GameScene gs = World.Start();
        Assert.NotNull(gs);
        Assert.False(LoadingScene.Loading);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Contains("[SDK] Login", World.Log);
        Assert.Contains("[Notify] register", World.Log);
        Assert.Contains("[Sound] 1001 -> Sound/1001", World.Log);
        Assert.Equal(2, ItemManager.Instance.ThemesInfo.Count);
        Assert.Equal(8, ItemManager.Instance.TotalLevel);
        // Exactly one init event: a second track on start would fail this.
        Assert.Equal(1, World.Tracked("melravan_game_init"));
        // Assert.Contains takes the substring first, so this checks the chosen group lies within
        // "ABCD".
        Assert.Contains(ABTestManager.Get(), "ABCD");
        Assert.Equal(ABTestManager.Get(), PlayerPrefs.GetString("ABTestGroup"));
        Assert.Equal("Level 1", World.Label("LevelNameLabel"));
        Assert.Empty(Engine.Errors);
        // The first launch is saved: a later session a day on is past the first 24 hours.
        Assert.True(GameManager.isPlayIn24hours);
        // Backdates the saved first launch by exactly one TicksPerDay, so the next manager built
        // from prefs sees 24 hours gone.
        PlayerPrefs.SetString("__first_launch_ticks__", (System.DateTime.Now.Ticks - System.TimeSpan.TicksPerDay).ToString());
        // Drops the singleton so getInstance builds a new manager from the saved prefs.
        GameManager.Clear();
        GameManager.getInstance();
        Assert.False(GameManager.isPlayIn24hours);
    }

    [Fact]
    public void AppStart_InSimplifiedChinese_LoadsTheChineseTable()
    {
        // Start applies the language after Fresh has reset the table flag, so the tables load
        // again in Chinese.
        World.Start(language: SystemLanguage.ChineseSimplified);
        Assert.Equal("第1关", World.Label("LevelNameLabel"));
    }

    [Fact]
    public void FocusChange_LosingSchedulesThreeNotifications_GainingClears()
    {
        World.Start();
        YHApplication app = GameApplication.Instance;
        Engine.SetFocus(false);
        // Array equality checks order too, so the three messages must be scheduled in this order.
        Assert.Equal(new[] { "Your car is fuelled up: come back and race!", "New weapons are waiting for you!", "Your daily reward is ready!" }, app.Notifications);
        Engine.SetFocus(true);
        Assert.Empty(app.Notifications);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void BackKey_QuitsUnlessASceneIsLoading()
    {
        World.Start();
        // Set directly so the back key arrives while a load is in progress.
        LoadingScene.Loading = true;
        Engine.SendKeyUp(KeyCode.Escape);
        // Two frames give the key-up time to be handled before the check.
        World.Frames(2);
        Assert.False(Engine.QuitRequested);
        LoadingScene.Loading = false;
        Engine.SendKeyUp(KeyCode.Escape);
        World.Frames(2);
        Assert.True(Engine.QuitRequested);
        Assert.Contains("[SDK] QuitApp", World.Log);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Currencies_AddSpendSaveShowAndTrack()
    {
        World.Start();
        GameManager gm = GameManager.getInstance();
        gm.AddCashCount(1500, "test");
        // A negative amount spends: 1500 - 300 leaves 1200, as saved next.
        gm.AddCashCount(-300, "spend");
        gm.AddDiamondCount(1299999, "test");
        gm.AddFlagCount(3, "test");
        gm.GetGameScene().RefreshCurrencyCount();
        Assert.Equal(1200, PlayerPrefs.GetInt("CashCount"));
        // K and M keep one decimal, rounded down.
        Assert.Equal("1.2K", World.Label("CashLabel"));
        // 1299999 is 1.299999M, cut to 1.2M rather than rounded up to 1.3M.
        Assert.Equal("1.2M", World.Label("DiamondLabel"));
        Assert.Equal("3", World.Label("FlagLabel"));
        // A spend logs addorreduce=0 with the change as a positive 300.
        Assert.Contains("moneytype=cash, addorreduce=0, mchange=300, moneyleft=1200, reason=spend", World.Log);
        Assert.Contains("moneytype=diaomnd, addorreduce=1, mchange=1299999, moneyleft=1299999", World.Log);
        // One moneyflow event per Add call: two cash, one diamond, one flag.
        Assert.Equal(4, World.Tracked("ohayoo_game_moneyflow"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AdGating_BannerFollowsItsOpenLevel()
    {
        World.Start(1);
        Assert.DoesNotContain("[Ads] banner shown", World.Log);
        // Start calls Fresh again, so the log from the level 1 start is gone and the level comes
        // from LevelIndex.
        World.Start(3);
        Assert.Contains("[Ads] banner shown", World.Log);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Interstitial_LevelGateCooldownAndAbNamedEntry()
    {
        World.Start(2);
        GameManager gm = GameManager.getInstance();
        int calls = 0;
        ABTestManager.abtValue = "A";
        Assert.Equal("ad_inter", gm.GetInterstitialAdsNameWithABT());
        // At level 2 the default entry is not open: the call fails and nothing is shown.
        gm.ShowInterstitial(GameManager.eAdsTag.inter_end, () => calls++);
        Assert.Equal(0, Count("[Ads] interstitial shown"));
        Assert.Contains("result=failed", World.Log);
        // Group B has its own entry, open from level 2; group C has none and falls back.
        ABTestManager.abtValue = "C";
        Assert.Equal("ad_inter", gm.GetInterstitialAdsNameWithABT());
        ABTestManager.abtValue = "B";
        Assert.Equal("ad_inter_B", gm.GetInterstitialAdsNameWithABT());
        gm.ShowInterstitial(GameManager.eAdsTag.inter_end, () => calls++);
        Assert.Equal(1, Count("[Ads] interstitial shown"));
        // The cooldown is kept under the default name, so it holds for every group.
        gm.ShowInterstitial(GameManager.eAdsTag.inter_end, () => calls++);
        Assert.Contains("result=cd", World.Log);
        Assert.Equal(1, Count("[Ads] interstitial shown"));
        // Moves the saved cooldown stamp 31 nowTime units back, far enough that the next call
        // shows again.
        PlayerPrefs.SetString("ad_inter_CD", (GameManager.nowTime - 31).ToString());
        gm.ShowInterstitial(GameManager.eAdsTag.inter_end, () => calls++);
        Assert.Equal(2, Count("[Ads] interstitial shown"));
        GameApplication.Instance.AdsDisable = true;
        // Clears the cooldown, so only AdsDisable can be what blocks this call.
        PlayerPrefs.DeleteKey("ad_inter_CD");
        gm.ShowInterstitial(GameManager.eAdsTag.inter_end, () => calls++);
        Assert.Equal(2, Count("[Ads] interstitial shown"));
        // Five ShowInterstitial calls and five callbacks: the callback runs whether the ad was
        // shown, failed, hit the cooldown or was disabled.
        Assert.Equal(5, calls);
    }

    [Fact]
    public void RemoteParams_ReplaceAdsJson_RewardStatePerTag()
    {
        World.Fresh();
        // The splash node is made by hand so the remote JSON can be set before the scene is
        // awaited.
        new GameObject("SplashNode").AddComponent<SplashNode>();
        GameApplication.Instance.RemoteConfigJson = "{\"GameController\":{\"AdsBtnShowTime\":12}," +
            "\"Banner\":{\"state\":0,\"open_level\":1},\"ad_reward_game_continue\":{\"state\":0,\"open_level\":1}," +
            "\"ad_reward_game_trial\":{\"state\":1,\"open_level\":5}}";
        // Level 3 is where the default config shows the banner, so its absence below comes from
        // the remote Banner state 0.
        PlayerPrefs.SetInt("LevelIndex", 3);
        World.WaitForScene();
        GameManager gm = GameManager.getInstance();
        Assert.True(gm.RemoteParamsIsRefresh);
        Assert.Equal(12f, gm.GC_AdsBtnShowTime);
        Assert.DoesNotContain("[Ads] banner shown", World.Log);
        // State 0 closes the entry even though its open level 1 is reached.
        Assert.False(gm.GetCanRewardAds(GameManager.eAdsTag.ad_reward_game_continue));
        // State 1 but open level 5 at level 3: still closed.
        Assert.False(gm.GetCanRewardAds(GameManager.eAdsTag.ad_reward_game_trial));
        gm.CurrentLevel = 5;
        // At level 5 itself the entry opens, so the open level is included.
        Assert.True(gm.GetCanRewardAds(GameManager.eAdsTag.ad_reward_game_trial));
        // A tag the config does not name answers the caller's default.
        Assert.False(gm.GetCanRewardAds(GameManager.eAdsTag.ad_reward_game_finish));
        Assert.True(gm.GetCanRewardAds(GameManager.eAdsTag.ad_reward_game_finish, true));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ConfigTables_LoadFromResourcesWithTheirLinks()
    {
        World.Start();
        Assert.Equal("Level {0}", StringTemplate.Tem("@3001").text);
        // A message row links to a string row, hence the second text.
        Assert.Equal("Your daily reward is ready!", MessageTemplate.Tem("notify:fourthday").text.text);
        WeaponTemplate t1 = WeaponTemplate.Tem("T_1");
        Assert.Equal(3, t1.Type);
        Assert.Equal(8f, t1.ResumeTime);
        // Characters is a linked character row, resolved by key.
        Assert.Equal("Gunner02", t1.Characters.PrefabsName);
        Assert.Equal(6, WeaponTemplate.Lis().Count);
        // Same, not Equal: the host's car is the very row object held by the car table.
        Assert.Same(CarTemplate.Tem("0002"), HostTemplate.Tem("0002").car);
        Assert.Equal(150f, CarTemplate.Tem("0002").HP_1);
        Assert.Equal("T_2", CarStuffTemplate.Tem("0001_WT0002").Weapon.key);
        Assert.Equal(-1, StoreTemplate.Lis().Find(t => t.key == "CAR_2").Slot);
        Assert.Equal("hitObstacle:1", LevelInfoTemplate.Tem("L002").UrgentTask);
        // An empty field loads as null rather than an empty string.
        Assert.Null(LevelInfoTemplate.Tem("L001").UrgentTask);
        Assert.Equal("3", LevelInfoTemplate.Tem("L004").LevelType);
        Assert.Equal(4, ItemManager.Instance.ThemesInfo[1].LevelsList.Count);
        Assert.Equal(100f, GlobalTemplate.Tem("FinishGiftCash_1").value);
        Assert.Equal("9022", CombKillTemplate.Lis()[1].soundKey);
        Assert.Equal(50, SigninTemplate.Lis()[6].RewardCount);
        Assert.Equal("Car_AI03", AITemplate.Tem("AI03").PrefabsName);
        Assert.Equal("Gunner01", CharacterTemplate.Tem("C001").PrefabsName);
        // The last row ends with "%-%\n" too, and its last field comes whole.
        Assert.Equal("0", WeaponTemplate.Tem("T_2").FireRotate);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Templates_LisMatchesWholeKeyParts_TemJoinsKeys()
    {
        World.Start();
        // Lis with a part returns rows whose key holds that whole part; with a second part the
        // match narrows, and with none it returns all 11 rows.
        Assert.Equal(3, LevelInfoTemplate.Lis("challenge").Count);
        Assert.Single(LevelInfoTemplate.Lis("challenge", 2));
        Assert.Equal(11, LevelInfoTemplate.Lis().Count);
        // Tem joins its parts with ":" and needs the whole key.
        Assert.Equal("challenge:2", LevelInfoTemplate.Tem("challenge", 2).key);
        // No row is keyed just "challenge", so Tem finds nothing.
        Assert.Null(LevelInfoTemplate.Tem("challenge"));
        // "FR_1" is one key part: a prefix inside it does not match.
        Assert.Empty(WeaponTemplate.Lis("FR"));
        Assert.Single(WeaponTemplate.Lis("FR_1"));
    }

    [Fact]
    public void LevelLookup_WalksThemes_WrapsPastTheLast()
    {
        World.Start();
        GameManager gm = GameManager.getInstance();
        // Levels count from 1; 0 has no row.
        Assert.Null(gm.GetLevelInfoTemplate(0));
        Assert.Equal("L004", gm.GetLevelInfoTemplate(4).key);
        Assert.Equal(1, gm.CurrentThemeIndex);
        // Level 5 is the first of theme 2, so theme 1 holds levels 1 to 4 and the mini index
        // restarts at 1.
        Assert.Equal("L005", gm.GetLevelInfoTemplate(5).key);
        Assert.Equal(2, gm.CurrentThemeIndex);
        Assert.Equal(1, gm.CurrentMiniIndex);
        // Past the last level (8) a direct lookup gives null rather than wrapping.
        Assert.Null(gm.GetLevelInfoTemplate(9));
        gm.CurrentLevel = 1;
        Assert.Null(gm.GetLevelInfoTemplatePre());
        gm.CurrentLevel = 9;
        // Level 9 wraps: the previous level is the last, L008, and the current one is the first,
        // L001.
        Assert.Equal("L008", gm.GetLevelInfoTemplatePre().key);
        Assert.Equal("L001", gm.GetLevelInfoTemplateCur().key);
        gm.CurrentLevel = 16;
        // 16 is two full runs of 8 and maps to 8; 17 maps to 1 with true and to 8 with false.
        Assert.Equal(8, gm.GetFakeLevelIndex(true));
        gm.CurrentLevel = 17;
        Assert.Equal(1, gm.GetFakeLevelIndex(true));
        Assert.Equal(8, gm.GetFakeLevelIndex(false));
    }

    [Fact]
    public void Signin_LocksUntilNextLocalMidnight_CountIsClamped()
    {
        World.Start();
        GameManager gm = GameManager.getInstance();
        Assert.True(gm.canSignin);
        // Signing in once locks it and saves the next midnight under __next_signin_time__.
        gm.signinTimes = 1;
        Assert.False(gm.canSignin);
        long next = GameManager.nextDay00Time;
        Assert.Equal(next.ToString(), PlayerPrefs.GetString("__next_signin_time__"));
        // The saved time is a whole multiple of 86400, and what remains lies within one day.
        Assert.Equal(0, next % 86400);
        Assert.InRange(gm.signinRemainingTimes, 1, 86400);
        // Saved: a new session is still locked; once midnight has passed it may sign in again.
        GameManager.Clear();
        Assert.False(GameManager.getInstance().canSignin);
        Assert.Equal(1, GameManager.getInstance().signinTimes);
        PlayerPrefs.SetString("__next_signin_time__", (GameManager.nowTime - 1).ToString());
        // 99 exceeds the sign-in rows, so reloading clamps it to their count.
        PlayerPrefs.SetInt("__signin__times__", 99);
        GameManager.Clear();
        Assert.True(GameManager.getInstance().canSignin);
        Assert.Equal(SigninTemplate.Lis().Count, GameManager.getInstance().signinTimes);
    }

    [Fact]
    public void ABTest_KeepsTheSavedGroup_PicksByWeight()
    {
        World.Fresh();
        // A saved group is kept whatever the weights.
        PlayerPrefs.SetString("ABTestGroup", "C");
        ABTestManager.SetWithWeights(5, 1, 1, 1);
        Assert.Equal("C", ABTestManager.Get());
        int a = 0;
        for (int i = 0; i < 800; i++)
        {
            // Deleting the key each round forces a fresh weighted draw.
            PlayerPrefs.DeleteKey("ABTestGroup");
            ABTestManager.SetWithWeights(5, 1, 1, 1);
            a += ABTestManager.Get() == "A" ? 1 : 0;
            Assert.Contains(ABTestManager.Get(), "ABCD");
        }
        // Weights 5:1:1:1 give A 5/8 of 800, about 500; the range allows 60 either way.
        Assert.InRange(a, 440, 560);
        PlayerPrefs.DeleteKey("ABTestGroup");
        // Only the third weight is non-zero, so C is the only possible pick.
        ABTestManager.SetWithWeights(0, 0, 1);
        Assert.Equal("C", ABTestManager.Get());
    }
}
