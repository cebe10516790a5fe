/*
 * Records the win through ChallengeManager.Win and then reads its state. If the state is rewards,
 * the last level is done: the panel shows the rewards and a full count, and only the Get button is
 * visible. Otherwise it shows the level index over the level count, and only the Next button is
 * visible. Get takes the rewards, flies the diamonds, and enters normal mode a second later. Next
 * shows an interstitial ad and, in its callback, enters challenge mode again.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

// A won challenge level: on to the next challenge level, or, after the last one, take the rewards
// and go back to normal mode.
public class GameSceneChallengeResultPanel : PopupPanel
{
    public static GameSceneChallengeResultPanel Create(Transform parent)
    {
        GameSceneChallengeResultPanel panel = YHUtils.Instantiate("UI/Prefabs/GameSceneChallengeResultPanel", parent).AddComponent<GameSceneChallengeResultPanel>();
        ChallengeManager cm = ChallengeManager.instance;
        cm.Win();
        // Win must run first, because this flag reads the state after Win. With 5 levels, rewards
        // reads "5/5"; otherwise level index 3 reads "3/5".
        bool rewards = cm.state == ChallengeManager.State.rewards;
        panel.Find("RewardsNode").SetActive(rewards);
        panel.Find("RewardCountLabel").GetComponent<Text>().text = KMHelper.KM(cm.rewardDiamond);
        panel.Find("ResultLabel").GetComponent<Text>().text = rewards
            ? string.Format("{0}/{0}", cm.levelCount)
            : string.Format("{0}/{1}", cm.levelIndex, cm.levelCount);
        GameObject get = panel.Find("GetBtn");
        GameObject next = panel.Find("NextBtn");
        get.SetActive(rewards);
        next.SetActive(!rewards);
        // Both handlers are attached, but the button whose object was deactivated above cannot be
        // clicked.
        get.GetComponent<CustomButton>().onClick += panel.OnGetBtnClicked;
        next.GetComponent<CustomButton>().onClick += panel.OnNextBtnClicked;
        panel.doPanelClickedAction(ShowAction.eFadeAndScale, true, 0f);
        return panel;
    }

    private void OnGetBtnClicked()
    {
        Button("GetBtn").setEnable(false);
        ChallengeManager.instance.TakeRewards();
        GameManager.getInstance().FlyDiamond(Find("RewardsNode").transform, true);
        // The one-second wait lets the diamond flight play before the game data is reset and the
        // scene is entered.
        DOTween.Sequence().AppendInterval(1f).AppendCallback(() =>
        {
            GameManager.getInstance().ResetGameData(true);
            GameScene.Enter(GameScene.SceneMode.normal);
        });
    }

    private void OnNextBtnClicked()
    {
        Button("NextBtn").setEnable(false);
        GameManager.getInstance().ShowInterstitial(GameManager.eAdsTag.inter_challenge_end, () =>
        {
            GameManager.getInstance().ResetGameData(true);
            GameScene.Enter(GameScene.SceneMode.challenge);
        });
    }
}
