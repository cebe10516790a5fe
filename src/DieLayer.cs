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

    private CustomButton Button(string name)
    {
        return YHUtils.FindGameObjectByNameInAllChildren(gameObject, name).GetComponent<CustomButton>();
    }

    // The shared rewarded-ad gate: onWatched runs only when the tag is open and the ad was watched.
    public static void ShowRewardAd(GameManager.eAdsTag tag, Action onWatched)
    {
        GameManager gm = GameManager.getInstance();
        bool isInTime = gm.GetCanRewardAds(tag, false);
        gm.TrackAdButtonClick(tag);
        if (GameApplication.Instance.IsIncentivizedAdAvailable() && isInTime)
        {
            gm.TrackAdShow(tag);
            GameApplication.Instance.ShowIncentivizedAd((b) =>
            {
                gm.TrackAdShowEnd(tag, b ? "success" : "interrupt");
                if (b)
                {
                    onWatched();
                }
                else
                {
                    Tips.Show(StringTemplate.Tem("@10002").text);
                }
            }, 5f);
        }
        else
        {
            gm.TrackAdShowEnd(tag, "failed");
            Tips.Show(StringTemplate.Tem("@10001").text);
        }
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
