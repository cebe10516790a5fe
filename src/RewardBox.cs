/*
 * A reward popup placed under the game scene's UI root. It shows the diamond count in short form.
 * The get button credits the diamonds with the source "ATTGiftpack", calls FlyDiamond from the
 * box's transform, runs the caller's callback and hides the box.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ATT gift pack reward: "GetBtn" gives the diamonds.
/// </summary>
public class RewardBox : PopupPanel
{
    private CustomButton mGetBtn_CustomButton;
    private Text mCountLabel_Text;

    public CustomButton ccGetBtn_CustomButton
    {
        get
        {
            if (mGetBtn_CustomButton == null)
                mGetBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "GetBtn").GetComponent<CustomButton>();
            return mGetBtn_CustomButton;
        }
    }
    public Text ccCountLabel_Text
    {
        get
        {
            if (mCountLabel_Text == null)
                mCountLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "CountLabel").GetComponent<Text>();
            return mCountLabel_Text;
        }
    }

    public static RewardBox Create(int rewardCount, Action onGot)
    {
        // GetGameScene must return a scene here, because the box has no other parent.
        RewardBox box = YHUtils.Instantiate("UI/Prefabs/RewardBox", GameManager.getInstance().GetGameScene().ccUIRootTransform).AddComponent<RewardBox>();
        // KMHelper shortens the count, so 1200 shows as "1.2K" and 999 stays "999".
        box.ccCountLabel_Text.text = KMHelper.KM(rewardCount);
        box.ccGetBtn_CustomButton.onClick += () =>
        {
            // The button is disabled first, so one box credits its diamonds only once.
            box.ccGetBtn_CustomButton.setEnable(false);
            GameManager.getInstance().AddDiamondCount(rewardCount, "ATTGiftpack");
            GameManager.getInstance().FlyDiamond(box.transform, true);
            onGot();
            box.Hide();
        };
        return box;
    }
}
