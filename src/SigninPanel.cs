/*
 * A daily sign-in popup. GetToday picks the SigninTemplate row at index signinTimes while
 * GameManager allows a sign-in. Refresh enables the button and fills the reward and countdown
 * labels from that row. The sign-in click pays cash or diamonds, advances signinTimes and redraws.
 * Close runs the caller's callback and then hides. Refresh runs only at Create and after a
 * sign-in, so the countdown text is a snapshot and does not tick.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Daily sign-in: the reward of SigninTemplate[signinTimes], then locked until the next local
/// midnight (the signinTimes setter does that).
/// </summary>
public class SigninPanel : PopupPanel
{
    private Action mOnClose;

    private CustomButton mSigninBtn_CustomButton;
    private CustomButton mCloseBtn_CustomButton;
    private Text mRewardLabel_Text;
    private Text mTimeLabel_Text;

    public CustomButton ccSigninBtn_CustomButton
    {
        get
        {
            if (mSigninBtn_CustomButton == null)
                mSigninBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "SigninBtn").GetComponent<CustomButton>();
            return mSigninBtn_CustomButton;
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
    public Text ccRewardLabel_Text
    {
        get
        {
            if (mRewardLabel_Text == null)
                mRewardLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "RewardLabel").GetComponent<Text>();
            return mRewardLabel_Text;
        }
    }
    public Text ccTimeLabel_Text
    {
        get
        {
            if (mTimeLabel_Text == null)
                mTimeLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TimeLabel").GetComponent<Text>();
            return mTimeLabel_Text;
        }
    }

    /// <summary>
    /// The close callback is invoked without a null check, so callers must pass one.
    /// </summary>
    public static SigninPanel Create(Transform parent, Action onClose)
    {
        SigninPanel panel = YHUtils.Instantiate("UI/Prefabs/SigninPanel", parent).AddComponent<SigninPanel>();
        panel.mOnClose = onClose;
        panel.ccSigninBtn_CustomButton.onClick += panel.OnSigninBtnClicked;
        panel.ccCloseBtn_CustomButton.onClick += () =>
        {
            panel.mOnClose();
            panel.Hide();
        };
        panel.Refresh();
        return panel;
    }

    /// <summary>
    /// The reward of today, or null when signed in today or all rewards are taken.
    /// </summary>
    private static SigninTemplate GetToday()
    {
        GameManager gm = GameManager.getInstance();
        var list = SigninTemplate.Lis();
        // With seven rows, signinTimes 3 gives list[3]. signinTimes 7 gives null, as does any
        // value while canSignin is false.
        return gm.canSignin && gm.signinTimes < list.Count ? list[gm.signinTimes] : null;
    }

    private void Refresh()
    {
        SigninTemplate today = GetToday();
        ccSigninBtn_CustomButton.setEnable(today != null);
        // The reward reads as type then count, for example "cash 100".
        ccRewardLabel_Text.text = today == null ? string.Empty : string.Format("{0} {1}", today.RewardType, today.RewardCount);
        // The seconds are shown through TimeSpan's default format: 3725 shows as "01:02:05".
        ccTimeLabel_Text.text = GameManager.getInstance().canSignin ? string.Empty : TimeSpan.FromSeconds(GameManager.getInstance().signinRemainingTimes).ToString();
    }

    private void OnSigninBtnClicked()
    {
        // The row is looked up again, so a click arriving after the day's sign-in is used pays
        // nothing.
        SigninTemplate today = GetToday();
        if (today == null)
        {
            return;
        }
        GameManager gm = GameManager.getInstance();
        SampleSound2D.PlayEffect("1007");
        // Only the exact text "cash" pays cash; any other reward type pays diamonds.
        if (today.RewardType == "cash")
        {
            gm.AddCashCount(today.RewardCount, "Signin");
            gm.FlyCash(ccSigninBtn_CustomButton.transform);
        }
        else
        {
            gm.AddDiamondCount(today.RewardCount, "Signin");
            gm.FlyDiamond(ccSigninBtn_CustomButton.transform, true);
        }
        // The count is written through the setter. Tracking follows it, so the first sign-in
        // reports 1.
        gm.signinTimes = gm.signinTimes + 1;
        gm.TrackActivity(GameManager.eTrackActivityType.signin, today.RewardType, today.RewardCount, gm.signinTimes);
        // The redraw disables the button once GetToday returns null for the new state.
        Refresh();
    }
}
