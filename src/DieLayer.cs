/*
 * Builds the die popup and hooks its two buttons by name. Reborn waits for the rewarded ad's
 * success callback, then counts the reborn on GameManager, locks its button, runs onReborn and
 * hides. Restart locks its button at once, runs onRestart and hides. Both callbacks are invoked
 * without null checks.
 */
using System;
using UnityEngine;

// The die popup of a normal level: reborn by a rewarded ad, or restart the level.
public class DieLayer : PopupPanel
{
    private Action mOnReborn = null;
    private Action mOnRestart = null;

    public static DieLayer Create(Transform parent, Action onReborn, Action onRestart)
    {
        DieLayer layer = YHUtils.Instantiate("UI/Prefabs/DieLayer", parent).AddComponent<DieLayer>();
        layer.mOnReborn = onReborn;
        layer.mOnRestart = onRestart;
        layer.Button("RebornBtn").onClick += layer.OnRebornBtnClicked;
        layer.Button("RestartBtn").onClick += layer.OnRestartBtnClicked;
        return layer;
    }

    private void OnRebornBtnClicked()
    {
        ShowRewardAd(GameManager.eAdsTag.ad_reward_game_continue, () =>
        {
            GameManager.getInstance().mRebornCount++;
            Button("RebornBtn").setEnable(false);
            mOnReborn();
            Hide();
        });
    }

    private void OnRestartBtnClicked()
    {
        Button("RestartBtn").setEnable(false);
        mOnRestart();
        Hide();
    }
}
