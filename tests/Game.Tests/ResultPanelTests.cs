using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The in-play and result panels: pause, finish, die and reborn, kill count, level mark, urgent
// task, challenge result and continue.
public class ResultPanelTests
{
    private static GameManager GM
    {
        get { return GameManager.getInstance(); }
    }

    // Runs frames until the condition holds (at most two minutes of play).
    private static void Until(Func<bool> condition)
    {
        for (int i = 0; i < 7200 && !condition(); i++)
        {
            Engine.Step();
        }
        Assert.True(condition(), "timed out");
    }


    private static void Press()
    {
        Engine.Press(Engine.Find("FullScreenEvent"), new Vector2(375, 300));
        World.Frames(1);
    }

    [Fact]
    public void Pause_StopsTimeThenResumesOrRestartsTheLevel()
    {
        GameScene gs = World.Start();
        Press();
        World.Frames(60);
        World.Tap("GameSettingBtn");
        Assert.Equal(0f, Time.timeScale);
        float z = gs.ccMapRoot_GameWorldMap.Host.transform.position.z;
        World.Frames(60);
        Assert.Equal(z, gs.ccMapRoot_GameWorldMap.Host.transform.position.z);

        World.Tap("GameSetting/ResumeBtn");
        Assert.Equal(1f, Time.timeScale);
        World.Frames(60);
        Assert.True(gs.ccMapRoot_GameWorldMap.Host.transform.position.z > z + 5f);

        World.Tap("GameSettingBtn");
        World.Tap("GameSetting/RestartBtn");
        GameScene again = World.WaitForScene();
        Assert.True(again != gs);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0f, again.ccMapRoot_GameWorldMap.gameProgress);
        Assert.Equal(1, GM.CurrentLevel);
        Assert.Empty(Engine.Errors);
    }

    // Level 1 to the finish: kill count and level mark, diamonds and flag, the ×N arrow (each frame the
    // label shows the band the arrow is in), the ad pays the cash box × N and the next level loads.
    [Fact]
    public void Finish_ArrowBandsSetTheAdsMultiplier_AdPaysAndLoadsTheNextLevel()
    {
        World.Start();
        Assert.Equal("1", World.Label("LevelMarkLabel"));
        Assert.Equal("0/3", World.Label("KillCountLabel"));
        Press();
        // Combat on the way: the trap, a ram, the kills and the health pickup.
        World.Seconds(22);
        Assert.Equal("144", World.Label("HPLabel")); // the trap took 10%
        Assert.True(TutorialHelper.GetTrapState());
        World.Seconds(5);
        Assert.Equal("139", World.Label("HPLabel")); // the oncoming AI02 rammed for 5
        Assert.Equal("3/3", World.Label("KillCountLabel"));
        World.Seconds(8);
        Assert.Equal("160", World.Label("HPLabel"));
        Until(() => World.Shown("FinishLayer"));
        Assert.Contains("sceneresult=1", World.Log);
        Assert.Equal("3/3", World.Label("KillCountLabel"));
        int gained = GM.GainDiamondCount;
        Assert.True(gained > 0);
        Assert.Equal(gained, GM.GetDiamondCount());
        Assert.Equal(gained.ToString(), World.Label("FinishLayer/DAdsCountLabel"));
        Assert.Equal(1, GM.GetFlagCount());

        RectTransform arrow = (RectTransform)Engine.Find("DTArrow").transform;
        float width = Engine.Find("DTBg").GetComponent<RectTransform>().sizeDelta.x;
        float[] degree = { 0f, 0.25f, 0.45f, 0.55f, 0.75f };
        int[] times = { 2, 3, 5, 3, 2 };
        bool seen2 = false, seen3 = false;
        for (int f = 0; f < 72 || (World.Label("AdsTimesLabel") != "x5" && f < 600); f++)
        {
            World.Frames(1);
            float d = (arrow.localPosition.x + width / 2) / width;
            int band = Array.FindLastIndex(degree, b => d >= b);
            Assert.Equal("x" + times[band], World.Label("AdsTimesLabel"));
            Assert.Equal((100 * times[band]).ToString(), World.Label("AdsCountLabel"));
            seen2 |= times[band] == 2;
            seen3 |= times[band] == 3;
        }
        Assert.True(seen2 && seen3);

        World.Tap("FinishLayer/AdsBtn");
        Assert.Equal(500, GM.GetCashCount());
        Assert.Equal(1, World.Tracked("UEvent_CloseFinishLayer"));
        World.Seconds(2.1f);
        World.WaitForScene();
        Assert.Equal(2, PlayerPrefs.GetInt("LevelIndex"));
        Assert.Equal("2", World.Label("LevelMarkLabel"));
        // A watched ad goes straight on: no interstitial after it.
        Assert.DoesNotContain("ad_position=inter_end", World.Log);
        Assert.Empty(Engine.Errors);
    }

    // A bonus level with no kills still gives 10 diamonds. Its car (CAR_2) is won at the finish; the
    // buttons wait about 1.1 s; "no thanks" goes to the next level after the interstitial.
    [Fact]
    public void BonusLevelGivesTenDiamonds_NoThanksGoesOnAfterTheInterstitial()
    {
        World.Start(4);
        Press();
        Until(() => World.Shown("FinishLayer"));
        Assert.Equal(0, GM.GainDiamondCount);
        Assert.Equal(10, GM.GetDiamondCount());
        Assert.Equal("10", World.Label("FinishLayer/DAdsCountLabel"));
        Assert.True(CarIndexHelper.IsUnlocked(2));

        World.Tap("FinishLayer/NoThanksBtn");
        World.Seconds(1.1f);
        Assert.Equal(0, World.Tracked("UEvent_CloseFinishLayer"));
        World.Tap("FinishLayer/NoThanksBtn");
        World.Seconds(0.6f);
        Assert.Contains("UEvent_CloseFinishLayer {way=nothanksCar", World.Log);
        Assert.Contains("ohayoo_game_show {ad_type=inter, rit_id=INTERSTITIAL_AD_SLOT_ID, ad_position=inter_end", World.Log);
        World.WaitForScene();
        Assert.Equal(5, PlayerPrefs.GetInt("LevelIndex"));
        Assert.Empty(Engine.Errors);
    }

    // L003's boss kills a car that does not steer. Restart: interstitial and the same level with the
    // run reset. Reborn by ad: a new car where the old died, the run's kills and diamonds kept, and the
    // next touch drives on to the finish.
    [Fact]
    public void DieRestartResetsTheRun_RebornKeepsItAndDrivesOnToTheFinish()
    {
        World.Start(3);
        Press();
        Until(() => World.Shown("DieLayer"));
        Assert.Equal(3, GM.KillAICountTotal);
        World.Tap("DieLayer/RestartBtn");
        Assert.Contains("ad_position=inter_die", World.Log);
        World.WaitForScene();
        Assert.Equal(0, GM.KillAICountTotal);
        Assert.Equal(0, GM.GainDiamondCount);
        Assert.Equal("0/4", World.Label("KillCountLabel"));
        Assert.Equal(3, GM.CurrentLevel);

        GameScene gs = GM.GetGameScene();
        Car dead = gs.ccMapRoot_GameWorldMap.Host;
        Press();
        Until(() => World.Shown("DieLayer"));
        Assert.Contains("failtype=car", World.Log);
        Assert.Equal("0", World.Label("HPLabel"));
        int diamonds = GM.GainDiamondCount;
        float z = dead.DiePosition.z;
        World.ClearLog();
        World.Tap("DieLayer/RebornBtn");
        Assert.Contains("ad_position=ad_reward_game_continue, ad_position_type=复活, result=success", World.Log);
        Assert.Equal(1, GM.mRebornCount);
        Assert.Equal(3, GM.KillAICountTotal);
        Assert.Equal(diamonds, GM.GainDiamondCount);
        Assert.False(GM.IsDie);
        Car host = gs.ccMapRoot_GameWorldMap.Host;
        Assert.DoesNotContain(dead, gs.ccMapRoot_GameWorldMap.Cars);
        Assert.Equal("160", World.Label("HPLabel"));
        Assert.False(host.die);
        Assert.Equal(z, host.transform.position.z, 1);
        World.Seconds(1f);
        Assert.Equal(z, host.transform.position.z, 1);

        Press();
        Until(() => World.Shown("FinishLayer"));
        Assert.True(host.transform.position.z > z);
        Assert.Contains("sceneresult=1", World.Log);
        Assert.Contains("continueTimes=1", World.Log);
        Assert.Equal(diamonds, GM.GetDiamondCount());
        // The reborn sprint ended before the finish shot, so the camera holds it.
        World.Seconds(1.5f);
        Assert.Equal(-5f, gs.ccMainCameraTransform.localPosition.z, 3);
        Assert.Empty(Engine.Errors);
    }

    // L002's urgent task "hitObstacle:1": steering onto the trap at x=2 counts it, the finish pays it.
    [Fact]
    public void UrgentTask_HitObstacleIsCountedAndPaidAtTheFinish()
    {
        World.Start(2);
        Press();
        Engine.Drag(Engine.Find("FullScreenEvent"), new Vector2(675, 300));
        Assert.Equal("Hit obstacles 0/1", World.Label("UrgentTaskLabel"));
        Until(() => World.Label("UrgentTaskLabel") == "Hit obstacles 1/1");
        Assert.Equal(0, GM.GetCashCount());
        Until(() => World.Shown("FinishLayer"));
        Assert.Equal(30, GM.GetCashCount());
        Assert.Contains("mchange=30, moneyleft=30, reason=UrgentTask", World.Log);
        Assert.Empty(Engine.Errors);
    }

    // From level 10: C1 won → result 1/3 → next (interstitial) → C2; dying at its boss → continue panel
    // (failed 1) → continue by ad → won → C3; back → normal mode; the run goes on at C3, and the last level
    // won pays the rewards.
    [Fact]
    public void Challenge_ResultGoesOnOrPaysRewards_ContinueOrBack()
    {
        World.Start(10);
        World.Tap("ChallengeBtn");
        World.Tap("ChallengePanel/StartBtn");
        World.WaitForScene();
        Assert.Equal("C1", World.Label("LevelMarkLabel"));
        Press();
        Until(() => World.Shown("GameSceneChallengeResultPanel"));
        Assert.Equal("1/3", World.Label("ResultLabel"));
        World.Tap("GameSceneChallengeResultPanel/NextBtn");
        Assert.Contains("ad_position=inter_challenge_end", World.Log);
        World.WaitForScene();
        Assert.Equal("C2", World.Label("LevelMarkLabel"));

        Press();
        Until(() => World.Shown("GameSceneChallengeContinuePanel"));
        Assert.Equal("1", World.Label("FailedTimesLabel"));
        World.Tap("GameSceneChallengeContinuePanel/ContinueBtn");
        Assert.Equal(1, GM.mRebornCount);
        Press();
        Until(() => World.Shown("GameSceneChallengeResultPanel"));
        Assert.Equal("2/3", World.Label("ResultLabel"));
        World.Tap("GameSceneChallengeResultPanel/NextBtn");
        World.WaitForScene();

        Press();
        Until(() => World.Shown("GameSceneChallengeContinuePanel"));
        World.Tap("GameSceneChallengeContinuePanel/BackBtn");
        World.WaitForScene();
        Assert.Equal(GameScene.SceneMode.normal, GameScene.sceneMode);
        Assert.Equal("10", World.Label("LevelMarkLabel"));

        World.Tap("ChallengeBtn");
        World.Tap("ChallengePanel/StartBtn");
        World.WaitForScene();
        Assert.Equal("C3", World.Label("LevelMarkLabel"));
        Press();
        Until(() => World.Shown("GameSceneChallengeContinuePanel"));
        Assert.Equal("2", World.Label("FailedTimesLabel"));
        while (!World.Shown("GameSceneChallengeResultPanel"))
        {
            World.Tap("GameSceneChallengeContinuePanel/ContinueBtn");
            World.Seconds(0.5f);
            Press();
            Until(() => World.Shown("GameSceneChallengeResultPanel") || World.Shown("GameSceneChallengeContinuePanel"));
        }
        Assert.Equal(ChallengeManager.State.rewards, ChallengeManager.instance.state);
        Assert.Equal("3/3", World.Label("ResultLabel"));
        int diamonds = GM.GetDiamondCount();
        World.Tap("GameSceneChallengeResultPanel/GetBtn");
        Assert.Equal(diamonds + 150, GM.GetDiamondCount());
        World.Seconds(1.1f);
        World.WaitForScene();
        Assert.Equal(GameScene.SceneMode.normal, GameScene.sceneMode);
        Assert.Equal(ChallengeManager.State.none, ChallengeManager.instance.state);
        Assert.Empty(Engine.Errors);
    }
}
