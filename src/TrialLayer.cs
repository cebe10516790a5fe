/*
 * Builds a trial-weapon popup from a prefab, shows the weapon's icon and turns the caller's three
 * callbacks into button actions. Create stores the callbacks and wires the buttons. Every path
 * ends in Finish, which locks the buttons, runs one callback and hides the panel. The Try path
 * first goes through ShowRewardAd, and Finish is the action it is handed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Trial weapon offer. Type 1 (before a level): "TryBtn" equips it for a rewarded ad (onTry).
/// Type 2 (after a level): "GetBtn" goes to get it (onGet). "CloseBtn" declines (onClose).
/// </summary>
public class TrialLayer : PopupPanel
{
    private Action mOnTry;
    private Action mOnGet;
    private Action mOnClose;

    private CustomButton mTryBtn_CustomButton;
    private CustomButton mGetBtn_CustomButton;
    private CustomButton mCloseBtn_CustomButton;
    private Image mWeaponIcon_Image;

    /// <summary>
    /// Each cc property finds its named child on first access and caches the component.
    /// </summary>
    public CustomButton ccTryBtn_CustomButton
    {
        get
        {
            if (mTryBtn_CustomButton == null)
                mTryBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TryBtn").GetComponent<CustomButton>();
            return mTryBtn_CustomButton;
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
    public Image ccWeaponIcon_Image
    {
        get
        {
            if (mWeaponIcon_Image == null)
                mWeaponIcon_Image = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "WeaponIcon").GetComponent<Image>();
            return mWeaponIcon_Image;
        }
    }

    public static TrialLayer Create(Transform parent, StoreTemplate weapon, int type, Action onTry, Action onGet, Action onClose)
    {
        TrialLayer layer = YHUtils.Instantiate("UI/Prefabs/TrialLayer", parent).AddComponent<TrialLayer>();
        layer.mOnTry = onTry;
        layer.mOnGet = onGet;
        layer.mOnClose = onClose;
        layer.ccWeaponIcon_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icons, weapon.Icon);
        // Only type 1 shows Try and only type 2 shows Get, so any other value leaves Close as the
        // single way out.
        layer.ccTryBtn_CustomButton.gameObject.SetActive(type == 1);
        layer.ccGetBtn_CustomButton.gameObject.SetActive(type == 2);
        layer.ccTryBtn_CustomButton.onClick += layer.OnTryBtnClicked;
        // These lambdas read the fields at click time, so they use the callbacks stored above.
        layer.ccGetBtn_CustomButton.onClick += () => layer.Finish(layer.mOnGet);
        layer.ccCloseBtn_CustomButton.onClick += () => layer.Finish(layer.mOnClose);
        return layer;
    }

    private void OnTryBtnClicked()
    {
        ShowRewardAd(GameManager.eAdsTag.ad_reward_game_trial, () => Finish(mOnTry));
    }

    private void Finish(Action callback)
    {
        // All three buttons are disabled before the callback runs, so a second click during the
        // hide cannot fire another callback.
        ccTryBtn_CustomButton.setEnable(false);
        ccGetBtn_CustomButton.setEnable(false);
        ccCloseBtn_CustomButton.setEnable(false);
        // The callback is invoked with no null check, so Create needs a non-null action for each
        // button that can be clicked.
        callback();
        Hide();
    }
}
