/*
 * Records the failure through ChallengeManager.Fail, shows the failure count, and wires two
 * buttons. Continue plays a rewarded ad; in the ad's callback it counts a reborn, disables itself,
 * runs the reborn callback and hides the panel. Back disables itself, runs the restart callback
 * and hides the panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// A failed challenge level: continue by a rewarded ad, or go back.
public class GameSceneChallengeContinuePanel : PopupPanel
{
    /// <summary>
    /// Set only by Create and invoked without a null check, so Create needs both callbacks.
    /// </summary>
    private Action mOnReborn = null;
    private Action mOnRestart = null;

    public static GameSceneChallengeContinuePanel Create(Transform parent, Action onReborn, Action onRestart)
    {
        GameSceneChallengeContinuePanel panel = YHUtils.Instantiate("UI/Prefabs/GameSceneChallengeContinuePanel", parent).AddComponent<GameSceneChallengeContinuePanel>();
        panel.mOnReborn = onReborn;
        panel.mOnRestart = onRestart;
        // Fail runs before the label is filled, so any change it makes to currentLevelfailedTimes
        // appears in the label.
        ChallengeManager.instance.Fail();
        panel.Find("FailedTimesLabel").GetComponent<Text>().text = ChallengeManager.instance.currentLevelfailedTimes.ToString();
        panel.Button("ContinueBtn").onClick += panel.OnContinueBtnClicked;
        panel.Button("BackBtn").onClick += panel.OnBackBtnClicked;
        panel.doPanelClickedAction(ShowAction.eFadeAndScale, true, 0f);
        return panel;
    }

    private void OnContinueBtnClicked()
    {
        ShowRewardAd(GameManager.eAdsTag.ad_reward_game_challenge_continue, () =>
        {
            GameManager.getInstance().mRebornCount++;
            // Disabled so that a second click cannot start another reborn before the panel is
            // gone.
            Button("ContinueBtn").setEnable(false);
            mOnReborn();
            Hide();
        });
    }

    private void OnBackBtnClicked()
    {
        Button("BackBtn").setEnable(false);
        mOnRestart();
        Hide();
    }
}
