/*
 * Shows a diamond reward for a rewarded ad and pays it out inside the ad's success callback.
 * Create picks the ad tag from type, reads the reward from the global table and wires both
 * buttons. On success the layer plays a sound, credits and flies the diamonds, and locks its
 * buttons. It then closes 1.5 s later through the same Close as the close button.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Diamonds for a rewarded ad; type 2 is the airdrop gift box offer.
/// </summary>
public class DiamondAdsLayer : PopupPanel
{
    private Action mOnClose;
    private GameManager.eAdsTag mAdsTag;
    private int mRewardCount;

    private CustomButton mAdsBtn_CustomButton;
    private CustomButton mCloseBtn_CustomButton;
    private Text mCountLabel_Text;

    public CustomButton ccAdsBtn_CustomButton
    {
        get
        {
            if (mAdsBtn_CustomButton == null)
                mAdsBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "AdsBtn").GetComponent<CustomButton>();
            return mAdsBtn_CustomButton;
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
    public Text ccCountLabel_Text
    {
        get
        {
            if (mCountLabel_Text == null)
                mCountLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "CountLabel").GetComponent<Text>();
            return mCountLabel_Text;
        }
    }

    public static DiamondAdsLayer Create(int type, Transform parent, Action onClose)
    {
        DiamondAdsLayer layer = YHUtils.Instantiate("UI/Prefabs/DiamondAdsLayer", parent).AddComponent<DiamondAdsLayer>();
        layer.mOnClose = onClose;
        // Any type other than 2, including 0 or 1, uses the plain diamond tag.
        layer.mAdsTag = type == 2 ? GameManager.eAdsTag.ad_reward_diamond_airdrop : GameManager.eAdsTag.ad_reward_diamond;
        layer.mRewardCount = (int)GameManager.getInstance().GetGlobalTemplateABTString("DiamondAdsReward");
        layer.ccCountLabel_Text.text = KMHelper.KM(layer.mRewardCount);
        layer.ccAdsBtn_CustomButton.onClick += layer.OnAdsBtnClicked;
        layer.ccCloseBtn_CustomButton.onClick += layer.Close;
        return layer;
    }

    private void OnAdsBtnClicked()
    {
        ShowRewardAd(mAdsTag, () =>
        {
            GameManager gm = GameManager.getInstance();
            SampleSound2D.PlayEffect("1007");
            // The same mRewardCount drives the animation, the credit and the label shown at
            // creation.
            gm.ShowDiamondAdditionAction(mRewardCount, 0.8f, 0.25f);
            gm.AddDiamondCount(mRewardCount, "DiamondAds");
            gm.FlyDiamond(ccAdsBtn_CustomButton.transform, false);
            // Locking both buttons stops a second ad or an early close during the 1.5 s before
            // Close, which runs onClose and then Hide.
            ccAdsBtn_CustomButton.setEnable(false);
            ccCloseBtn_CustomButton.setEnable(false);
            DOTween.Sequence().AppendInterval(1.5f).AppendCallback(Close);
        });
    }

    private void Close()
    {
        mOnClose();
        Hide();
    }
}
