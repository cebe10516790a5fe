/*
 * Tests of the home screen that run the game through the World and Engine helpers. Each fact
 * starts the world, sometimes at a given level. It then sets GameManager fields, remote-config
 * JSON or PlayerPrefs, and reloads the scene so the startup panels are chosen again from that
 * state. Finally it taps UI objects by name and checks which panels are shown, label texts,
 * currency counts, tracked events and log lines. Every fact ends by asserting that Engine.Errors
 * is empty, so any engine error during the flow fails it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The home-screen panels as GameScene opens them, and the rules under them.
/// </summary>
public class HomePanelTests
{
    /// <summary>
    /// Fetched through getInstance on every access rather than cached, so it always reaches the
    /// manager current after World.Start or a reload.
    /// </summary>
    private static GameManager Gm
    {
        get { return GameManager.getInstance(); }
    }


    /// <summary>Reloads the game scene in normal mode, as after a restart of the app.</summary>
    private static GameScene Reload()
    {
        // Re-entering in normal mode makes the scene choose its startup panels from whatever state
        // the caller has just set, so all state changes must come before the call; WaitForScene
        // blocks until the new GameScene is loaded.
        GameScene.Enter(GameScene.SceneMode.normal);
        return World.WaitForScene();
    }

    /// <summary>
    /// With the gift-pack flag on, ATT enabled and a display count of 1, the reward box opens at
    /// startup in place of the home layer. Claiming it adds 300 diamonds once.
    /// </summary>
    [Fact]
    public void StartupGiftPackGivesItsDiamondsOnce()
    {
        World.Start();
        // Set before Reload because the scene reads the remote config when it is entered.
        GameApplication.Instance.RemoteConfigJson = "{\"attGiftpackEnable\":true}";
        GameApplication.Instance.appTrackingTransparencyEnable = true;
        Gm.attGiftpackDisplayTimes = 1;
        Reload();
        Assert.True(World.Shown("RewardBox"));
        Assert.False(World.Shown("HomeLayer"));
        Assert.Equal("300", World.Label("RewardBox/CountLabel"));

        World.Tap("RewardBox/GetBtn");
        // One second lets the box close and the home layer come back before they are checked.
        World.Seconds(1);
        Assert.Equal(300, Gm.GetDiamondCount());
        Assert.Equal("300", World.Label("DiamondLabel"));
        Assert.True(Gm.attGiftpackRewardsGetted);
        Assert.False(World.Shown("RewardBox"));
        Assert.True(World.Shown("HomeLayer"));

        // attGiftpackRewardsGetted is now true, and that alone keeps the box from opening again on
        // this reload.
        Reload();
        Assert.False(World.Shown("RewardBox"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// The rating prompt needs level 6 or higher and a day other than the last prompt's; Dislike
    /// closes it and Like calls the store rating through the SDK.
    /// </summary>
    [Fact]
    public void StartupRatePromptFromLevelSixOnceADay()
    {
        World.Start(5);
        GameApplication.Instance.RemoteConfigJson = "{\"ratingsGuide\":true}";
        Reload();
        Assert.False(World.Shown("RatePanel"));

        Gm.CurrentLevel = 6;
        Reload();
        Assert.True(World.Shown("RatePanel"));
        Assert.False(World.Shown("HomeLayer"));
        World.Tap("DislikeBtn");
        World.Seconds(1);
        Assert.False(World.Shown("RatePanel"));
        Assert.True(World.Shown("HomeLayer"));

        // The second prompt comes from level 12, and not on the same day.
        Gm.CurrentLevel = 12;
        Reload();
        Assert.False(World.Shown("RatePanel"));
        // Moving the stored prompt day back to yesterday makes this reload count as a new day, so
        // the level-12 prompt opens.
        PlayerPrefs.SetInt("LastRateInGameDay", GameManager.nowDay - 1);
        Reload();
        // The SDK log line proves the prompt was open, since Like exists only on it.
        World.Tap("LikeBtn");
        Assert.Contains("[SDK] RateInGame", World.Log);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// A challenge left in the rewards state makes the challenge panel show Get instead of Start.
    /// Taking the rewards adds 150 diamonds and resets the state to none.
    /// </summary>
    [Fact]
    public void StartupPendingChallengeRewardsAreGiven()
    {
        World.Start(10);
        // Set before Reload so the panel reads the state when the scene opens.
        ChallengeManager.instance.state = ChallengeManager.State.rewards;
        Reload();
        Assert.True(World.Shown("ChallengePanel/GetBtn"));
        Assert.False(World.Shown("ChallengePanel/StartBtn"));

        World.Tap("ChallengePanel/GetBtn");
        Assert.Equal(150, Gm.GetDiamondCount());
        Assert.Equal("150", World.Label("DiamondLabel"));
        Assert.Equal(ChallengeManager.State.none, ChallengeManager.instance.state);
        Assert.True(World.Shown("ChallengePanel/StartBtn"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// 100 cash is exactly the level 1 to 2 cost of the FR blade, so the tap leaves 0 cash, and the
    /// next cost shown is 200.
    /// </summary>
    [Fact]
    public void UpgradePaysCashAndRaisesTheWeapon()
    {
        GameScene scene = World.Start();
        Gm.AddCashCount(100, "test");
        World.Tap("FRBtn");
        Assert.Equal(0, Gm.GetCashCount());
        Assert.Equal(2, CarStuffsHelper.GetWeaponLevel("FR"));
        Assert.Equal("Lv.2", World.Label("UpgradeLayer/FRLevelLabel"));
        Assert.Equal("200", World.Label("UpgradeLayer/FRCostLabel"));
        Assert.Equal("0", World.Label("CashLabel"));
        Assert.Equal(1, World.Tracked("ohayoo_game_bufflevelup"));
        // The log records the levels before and after, the currency and the amount spent.
        Assert.Contains("bef=1, af=2, moneytype=cash, spendcoin=100", World.Log);
        // Blade FR_1 gives 20 HP on front and rear at level 1, 25 at level 2: 160 -> 170.
        Assert.Equal("170", World.Label("HPLabel"));

        // The new HP is the full HP the bar and the health pickups measure against.
        Assert.Equal(170f, scene.GetComponentInChildren<CarHost>().TotalHP);
        // Pressing the pad starts the level, and its start log carries the raised FR level as the
        // first field of playerWeaponLevel; two frames give it time to log.
        Engine.Press(Engine.Find("FullScreenEvent"), new Vector2(375, 300));
        World.Frames(2);
        Assert.Contains("playerWeaponLevel=2_1_1", World.Log);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void UpgradeCostNotEnoughCashAndMaxedItem()
    {
        // Starting at level 3 matters for the max-level offer below.
        World.Start(3);
        Gm.AddCashCount(99, "test");
        // Clearing the log ensures the tip found comes from this tap only.
        World.ClearLog();
        // 99 is one short of the 100 cost, so the tap shows a tip and changes no cash, level or
        // tracking.
        World.Tap("FRBtn");
        Assert.Contains("[Tips] Not enough cash", World.Log);
        Assert.Equal(99, Gm.GetCashCount());
        Assert.Equal(1, CarStuffsHelper.GetWeaponLevel("FR"));
        Assert.Equal(0, World.Tracked("ohayoo_game_bufflevelup"));

        // The cost of level 4 to 5 is the fourth entry of the blade's list.
        CarStuffsHelper.SetWeaponLevel("FR", 4);
        // Reload so the upgrade layer re-reads the level written straight through CarStuffsHelper.
        Reload();
        Assert.Equal("800", World.Label("UpgradeLayer/FRCostLabel"));

        // At the max level the locked blade FR_2 (open from level 3) is offered, and leads to the garage.
        CarStuffsHelper.SetWeaponLevel("FR", 5);
        Reload();
        Assert.Equal("MAX", World.Label("UpgradeLayer/FRCostLabel"));
        World.Tap("FRBtn");
        // At MAX the tap spends nothing and opens the new-weapon offer instead.
        Assert.Equal(99, Gm.GetCashCount());
        Assert.Equal("200", World.Label("NewWeaponLayer/CostLabel"));
        Assert.Contains("unlockid=FR_2", World.Log);
        World.Tap("NewWeaponLayer/GoBtn");
        World.Seconds(1);
        // Finding a CarScene object confirms that Go loaded the garage.
        Assert.NotNull(GameObject.Find("CarScene"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// At level 2 the trial offer opens at startup over the home layer. Trying it plays an ad and
    /// fits blade FR_2 in slot 0 for the run.
    /// </summary>
    [Fact]
    public void TrialWeaponIsEquippedForAnAd()
    {
        World.Start(2);
        Assert.True(World.Shown("TrialLayer"));
        Assert.False(World.Shown("HomeLayer"));

        World.Tap("TryBtn");
        World.Seconds(1);
        Assert.Equal(1, World.Tracked("ohayoo_game_show_end"));
        Assert.Equal(0, Gm.TrialWeaponSlot);
        Assert.Equal(2, Gm.TrialWeaponIndex);
        // The used-weapons string starts with 2, the trial index now in slot 0.
        Assert.Equal("2_1_1", CarStuffsHelper.GetUsedAll());
        // Blade FR_2 gives 30 HP on front and rear instead of 20: 160 -> 180.
        Assert.Equal("180", World.Label("HPLabel"));
        Assert.False(World.Shown("TrialLayer"));
        // The garage button stays hidden after the trial weapon is fitted.
        Assert.False(World.Shown("CarSceneBtn"));
        Assert.True(World.Shown("HomeLayer"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// The first sign-in pays cash 100 and locks until the next local midnight; the next day's
    /// reward is cash 200, bringing the total to 300.
    /// </summary>
    [Fact]
    public void SigninGivesTodaysRewardAndLocksUntilMidnight()
    {
        World.Start();
        World.Tap("SigninBtn");
        Assert.Equal("cash 100", World.Label("SigninPanel/RewardLabel"));
        World.Tap("SigninPanel/SigninBtn");
        Assert.Equal(100, Gm.GetCashCount());
        Assert.Equal(1, Gm.signinTimes);
        Assert.Contains("activity_name=signin, reward_name=cash, reward_num=100, ext=1", World.Log);
        Assert.Equal("100", World.Label("CashLabel"));

        // Locked until the next local midnight: a second tap gives nothing.
        Assert.False(Gm.canSignin);
        // The lock ends at the next midnight, so the remaining time is between 1 second and a full
        // day of 86400.
        Assert.Equal(GameManager.nextDay00Time, Gm.sNextSigninTime);
        Assert.InRange(Gm.signinRemainingTimes, 1, 86400);
        // A tap while locked changes neither the cash nor the gt_activity count.
        World.Tap("SigninPanel/SigninBtn");
        Assert.Equal(100, Gm.GetCashCount());
        Assert.Equal(1, World.Tracked("gt_activity"));

        World.Tap("SigninPanel/CloseBtn");
        World.Seconds(1);
        Assert.False(World.Shown("SigninPanel"));
        Assert.True(World.Shown("HomeLayer"));

        // Past midnight the next day's reward comes.
        Gm.sNextSigninTime = GameManager.nowTime;
        // Setting the next sign-in time to now stands in for passing midnight and unlocks the
        // button for day two.
        World.Tap("SigninBtn");
        Assert.Equal("cash 200", World.Label("SigninPanel/RewardLabel"));
        World.Tap("SigninPanel/SigninBtn");
        Assert.Equal(300, Gm.GetCashCount());
        Assert.Equal(2, Gm.signinTimes);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// The challenge button appears only from level 10, with the guide layer on first sight.
    /// Starting it loads challenge mode in the playing state with the upgrade layer hidden.
    /// </summary>
    [Fact]
    public void ChallengeEntryFromLevelTen()
    {
        World.Start(9);
        Assert.False(World.Shown("ChallengeBtn"));
        Gm.CurrentLevel = 10;
        Reload();
        Assert.True(World.Shown("GuideLayer"));
        World.Tap("ChallengeBtn");
        Assert.Equal("1/3", World.Label("ChallengePanel/LevelLabel"));
        World.Tap("StartBtn");
        World.WaitForScene();
        Assert.Equal(GameScene.SceneMode.challenge, GameScene.sceneMode);
        Assert.Equal(ChallengeManager.State.playing, ChallengeManager.instance.state);
        // The load key challenge:1 is the first of the three challenge levels.
        Assert.Contains("Key:</color>challenge:1", World.Log);
        Assert.Equal("1", World.Label("LevelNumLabel"));
        Assert.False(World.Shown("UpgradeLayer"));

        // Back home (the home-setting button in challenge mode), a run left midway goes on.
        ChallengeManager.instance.levelIndex = 1;
        // In challenge mode this button returns to normal mode. levelIndex 1 was set first, so the
        // panel shows 2/3 and Start loads challenge:2, with the index counted from 0 and the label
        // from 1.
        World.Tap("HomeSettingBtn");
        World.WaitForScene();
        Assert.Equal(GameScene.SceneMode.normal, GameScene.sceneMode);
        World.Tap("ChallengeBtn");
        Assert.Equal("2/3", World.Label("ChallengePanel/LevelLabel"));
        // Cleared so the earlier challenge:1 load cannot satisfy the next check.
        World.ClearLog();
        World.Tap("StartBtn");
        World.WaitForScene();
        Assert.Contains("Key:</color>challenge:2", World.Log);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SettingsCheatUnlockAndLevelSelector()
    {
        World.Start();
        // The Taptic tap switches vibration off and its label to OFF.
        World.Tap("HomeSettingBtn");
        World.Tap("TapticBtn");
        Assert.False(GameApplication.Instance.IsTapticImpactOpened);
        Assert.Equal("OFF", World.Label("HomeSetting/TapticLabel"));

        // Four taps leave IsFreeAll false, which shows the unlock comes on the fifth tap exactly.
        for (int i = 0; i < 4; i++)
        {
            World.Tap("VersionLabel");
        }
        Assert.False(Gm.IsFreeAll);
        World.Tap("VersionLabel");
        Assert.True(Gm.IsFreeAll);
        Assert.Equal(99999, Gm.GetCashCount());
        Assert.Equal(99999, Gm.GetDiamondCount());
        Assert.Equal(100, Gm.GetFlagCount());
        // 99999 reads as 99.9K: cut to one decimal, not rounded up to 100.0K.
        Assert.Equal("99.9K", World.Label("CashLabel"));
        // Three moneyflow events match the three counts raised by the unlock.
        Assert.Equal(3, World.Tracked("ohayoo_game_moneyflow"));
        Assert.True(World.Shown("CheatingSelectLevel"));

        // From level 1, Next10 loads level 11 and Pre1 then steps back to 10.
        World.Tap("CSL_Next10");
        World.WaitForScene();
        Assert.Equal("Level 11", World.Label("LevelNameLabel"));
        World.Tap("CSL_Pre1");
        GameScene scene = World.WaitForScene();
        Assert.Equal(10, Gm.CurrentLevel);
        // Typing a level key into the selector's field and tapping Load opens that level directly.
        scene.ccCSL_InputField_InputField.text = "L004";
        World.Tap("CSL_LoadBtn");
        World.WaitForScene();
        Assert.Contains("Key:</color>L004", World.Log);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AirdropGiftBoxGivesDiamondsForAnAd()
    {
        World.Start();
        // The gift box is a scene object, not a named UI button, so it is pressed through Engine;
        // one frame lets the offer open.
        Engine.Press(Engine.Find("GameSceneAirdropGiftbox"));
        World.Frames(1);
        Assert.False(World.Shown("HomeLayer"));
        Assert.Equal("50", World.Label("DiamondAdsLayer/CountLabel"));

        World.Tap("DiamondAdsLayer/AdsBtn");
        Assert.Contains("ad_position=ad_reward_diamond_airdrop", World.Log);
        // The diamonds are counted at once, while the label and panels are checked only after 2.5
        // seconds.
        Assert.Equal(50, Gm.GetDiamondCount());
        World.Seconds(2.5f);
        Assert.Equal("50", World.Label("DiamondLabel"));
        Assert.False(World.Shown("DiamondAdsLayer"));
        Assert.True(World.Shown("HomeLayer"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>The gift box opens the ATT gift pack only when all five conditions hold.</summary>
    [Fact]
    public void AirdropGiftPackNeedsAllFiveConditions()
    {
        World.Start();
        // Arguments are enable, display count, ATT, rewards taken and shown today. With the flag
        // on, count 0 and the other three false, the pack opens, raises the count from 0 to 1 and
        // marks today's showing.
        Assert.Equal("ContentInfoBox", OpenGiftBox(true, 0, false, false, false));
        Assert.Equal(1, Gm.attGiftpackDisplayTimes);
        Assert.True(Gm.dailyAirdropATTGiftpackShowed);
        // Counts 0 and 2 still open the pack; count 3 on the line after next does not.
        Assert.Equal("ContentInfoBox", OpenGiftBox(true, 2, false, false, false));
        Assert.Equal("DiamondAdsLayer", OpenGiftBox(false, 0, false, false, false));
        Assert.Equal("DiamondAdsLayer", OpenGiftBox(true, 3, false, false, false));
        // Each of these lines flips one input from the opening case, and each flip alone sends the
        // box to the diamond ad instead: ATT enabled, rewards taken, or already shown today.
        Assert.Equal("DiamondAdsLayer", OpenGiftBox(true, 0, true, false, false));
        Assert.Equal("DiamondAdsLayer", OpenGiftBox(true, 0, false, true, false));
        Assert.Equal("DiamondAdsLayer", OpenGiftBox(true, 0, false, false, true));

        // Ok goes to the app settings and brings the home UI back.
        OpenGiftBox(true, 0, false, false, false, "OkBtn");
        // Ok sends the player to the app settings through the SDK and brings the home layer back.
        Assert.Contains("[SDK] GotoAppSettings", World.Log);
        Assert.True(World.Shown("HomeLayer"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Sets the five inputs, presses the box, records which panel opened, taps the given button
    /// under it, waits a second and checks that the panel closed. It returns the panel's name.
    /// </summary>
    private static string OpenGiftBox(bool enable, int shownTimes, bool att, bool got, bool shownToday, string button = "CloseBtn")
    {
        // Writes the flag as a JSON literal, for example {"attGiftpackEnable":false}.
        GameApplication.Instance.RemoteConfigJson = "{\"attGiftpackEnable\":" + (enable ? "true" : "false") + "}";
        GameApplication.Instance.appTrackingTransparencyEnable = att;
        Gm.attGiftpackDisplayTimes = shownTimes;
        Gm.attGiftpackRewardsGetted = got;
        Gm.dailyAirdropATTGiftpackShowed = shownToday;
        Engine.Press(Engine.Find("GameSceneAirdropGiftbox"));
        World.Frames(1);
        // ContentInfoBox is checked first; if neither panel opened the result is null and the next
        // assert fails.
        string opened = World.Shown("ContentInfoBox") ? "ContentInfoBox" : World.Shown("DiamondAdsLayer") ? "DiamondAdsLayer" : null;
        Assert.NotNull(opened);
        // The path is panel then button, for example ContentInfoBox/OkBtn.
        World.Tap(opened + "/" + button);
        World.Seconds(1);
        Assert.False(World.Shown(opened));
        return opened;
    }

    /// <summary>
    /// Without a purchase, both No Ads and Restore track result=False and the ads and the button
    /// stay.
    /// </summary>
    [Fact]
    public void RemoveAdsAndRestoreAnswerUnpaid()
    {
        World.Start();
        World.Tap("HomeSettingBtn");
        World.Tap("NoAdsBtn");
        World.Tap("RestoreBtn");
        Assert.Contains("[Track] UEvent_NoAds {result=False", World.Log);
        Assert.Contains("[Track] UEvent_Restore {result=False", World.Log);
        Assert.False(GameApplication.Instance.AdsDisable);
        Assert.True(World.Shown("NoAdsBtn"));

        // Only a purchase (set by the test) removes the ads and the button.
        GameApplication.Instance.SetPurchasedForTest("noads");
        // After the test purchase the same tap tracks True, disables ads and hides its own button.
        World.Tap("NoAdsBtn");
        Assert.Contains("[Track] UEvent_NoAds {result=True", World.Log);
        Assert.True(GameApplication.Instance.AdsDisable);
        Assert.False(World.Shown("NoAdsBtn"));
        Assert.Empty(Engine.Errors);
    }
}
