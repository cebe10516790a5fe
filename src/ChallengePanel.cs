/*
 * Builds the challenge popup from a prefab and mirrors the ChallengeManager singleton in it.
 * Create stores the callbacks, wires the three buttons and calls Refresh once. Refresh sets the
 * level and state labels and shows either the start button or the get button, never both. Start
 * runs onStart, starts a run only from state none, then enters the challenge scene; Get takes the
 * rewards, flies diamonds and refreshes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Challenge mode entry: shows ChallengeManager's level and state, starts a challenge, or gives
/// its rewards when the state is rewards.
/// </summary>
public class ChallengePanel : PopupPanel
{
    /// <summary>
    /// The close button invokes this with no null check, so Create needs a non-null onClose.
    /// </summary>
    private Action mOnClose;
    /// <summary>
    /// Invoked first on every start click, also without a null check.
    /// </summary>
    private Action mOnStart;

    private CustomButton mStartBtn_CustomButton;
    private CustomButton mGetBtn_CustomButton;
    private CustomButton mCloseBtn_CustomButton;
    private Text mLevelLabel_Text;
    private Text mStateLabel_Text;

    /// <summary>
    /// Each accessor searches every descendant of the panel for its child's name on first read and
    /// keeps the component. A child renamed in the prefab must be renamed here too.
    /// </summary>
    public CustomButton ccStartBtn_CustomButton
    {
        get
        {
            if (mStartBtn_CustomButton == null)
                mStartBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "StartBtn").GetComponent<CustomButton>();
            return mStartBtn_CustomButton;
        }
    }
    public CustomButton ccGetBtn_CustomButton
    {
        get
        {
            if (mGetBtn_CustomButton == null)
                mGetBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "GetBtn").GetComponent<CustomButton>();
            return mGetBtn_CustomButton;
        }
    }
    public CustomButton ccCloseBtn_CustomButton
    {
        get
        {
            if (mCloseBtn_CustomButton == null)
                mCloseBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "CloseBtn").GetComponent<CustomButton>();
            return mCloseBtn_CustomButton;
        }
    }
    public Text ccLevelLabel_Text
    {
        get
        {
            if (mLevelLabel_Text == null)
                mLevelLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "LevelLabel").GetComponent<Text>();
            return mLevelLabel_Text;
        }
    }
    public Text ccStateLabel_Text
    {
        get
        {
            if (mStateLabel_Text == null)
                mStateLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "StateLabel").GetComponent<Text>();
            return mStateLabel_Text;
        }
    }

    /// <summary>
    /// scale: not used here (the caller passes 0.85f); onStart runs before the challenge starts.
    /// </summary>
    public static ChallengePanel Create(Transform parent, float scale, Action onClose, Action onStart)
    {
        // The component is added at runtime, so all cached fields start null and the accessors
        // resolve the children the first time Create touches them.
        ChallengePanel panel = YHUtils.Instantiate("UI/Prefabs/ChallengePanel", parent).AddComponent<ChallengePanel>();
        panel.mOnClose = onClose;
        panel.mOnStart = onStart;
        panel.ccStartBtn_CustomButton.onClick += panel.OnStartBtnClicked;
        panel.ccGetBtn_CustomButton.onClick += panel.OnGetBtnClicked;
        panel.ccCloseBtn_CustomButton.onClick += () =>
        {
            panel.mOnClose();
            panel.Hide();
        };
        panel.Refresh();
        return panel;
    }

    private void Refresh()
    {
        ChallengeManager cm = ChallengeManager.instance;
        bool rewards = cm.state == ChallengeManager.State.rewards;
        // levelIndex is zero-based: levelIndex 2 with levelCount 5 shows "3/5".
        ccLevelLabel_Text.text = string.Format("{0}/{1}", cm.levelIndex + 1, cm.levelCount);
        // The enum prints its member name, so the rewards state with rewardDiamond 50 reads
        // "rewards 50".
        ccStateLabel_Text.text = rewards ? string.Format("{0} {1}", cm.state, cm.rewardDiamond) : cm.state.ToString();
        ccStartBtn_CustomButton.gameObject.SetActive(!rewards);
        ccGetBtn_CustomButton.gameObject.SetActive(rewards);
    }

    private void OnStartBtnClicked()
    {
        mOnStart();
        // A run left midway (state playing) goes on at the level the panel shows.
        if (ChallengeManager.instance.state == ChallengeManager.State.none)
        {
            ChallengeManager.instance.Start();
        }
        // Entered after onStart and, from state none, after Start, so the scene sees the state
        // those calls leave.
        GameScene.Enter(GameScene.SceneMode.challenge);
    }

    private void OnGetBtnClicked()
    {
        if (ChallengeManager.instance.state != ChallengeManager.State.rewards)
        {
            return;
        }
        ChallengeManager.instance.TakeRewards();
        // Refreshes the labels at once (no count tween that could outlive a scene change).
        GameManager.getInstance().FlyDiamond(ccGetBtn_CustomButton.transform, true);
        // Refresh re-reads the manager, so the labels and the visible button follow whatever state
        // TakeRewards leaves.
        Refresh();
    }
}
