/*
 * A settings popup whose buttons flip GameApplication's taptic flag, ask GameManager to remove ads
 * or restore purchases, close the panel, and count taps on the version label to fire a callback.
 * Create instantiates the prefab, wires every handler and then calls Refresh, so the label and the
 * no-ads button match the current state before any tap. RemoveAds and Restore get Refresh as their
 * callback, so the panel can redraw after them. The tap counter lives on the instance and starts
 * at zero for each new panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Home settings: the taptic switch (GameApplication.IsTapticImpactOpened), remove ads, restore, and the
/// cheat trigger (five taps on the version label).
/// </summary>
public class HomeSetting : PopupPanel
{
    /// <summary>
    /// Taps needed to fire the callback. The counter is compared with == after a pre-increment, so
    /// the fifth tap fires and resets it, and the tenth fires again.
    /// </summary>
    private const int CheatTaps = 5;

    /// <summary>
    /// Set once by Create. It is invoked without a null check, so Create needs a callback.
    /// </summary>
    private Action mOnCheating;
    private int mVersionTaps = 0;

    private CustomButton mTapticBtn_CustomButton;
    private CustomButton mNoAdsBtn_CustomButton;
    private CustomButton mRestoreBtn_CustomButton;
    private CustomButton mCloseBtn_CustomButton;
    private CustomButton mVersionLabel_CustomButton;
    private Text mTapticLabel_Text;

    /// <summary>
    /// Each cc getter searches the children by name on first use and caches the component. A Unity
    /// object compares equal to null once destroyed, so a destroyed child is searched for again.
    /// </summary>
    public CustomButton ccTapticBtn_CustomButton
    {
        get
        {
            if (mTapticBtn_CustomButton == null)
                mTapticBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TapticBtn").GetComponent<CustomButton>();
            return mTapticBtn_CustomButton;
        }
    }
    public CustomButton ccNoAdsBtn_CustomButton
    {
        get
        {
            if (mNoAdsBtn_CustomButton == null)
                mNoAdsBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "NoAdsBtn").GetComponent<CustomButton>();
            return mNoAdsBtn_CustomButton;
        }
    }
    public CustomButton ccRestoreBtn_CustomButton
    {
        get
        {
            if (mRestoreBtn_CustomButton == null)
                mRestoreBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "RestoreBtn").GetComponent<CustomButton>();
            return mRestoreBtn_CustomButton;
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
    public CustomButton ccVersionLabel_CustomButton
    {
        get
        {
            if (mVersionLabel_CustomButton == null)
                mVersionLabel_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "VersionLabel").GetComponent<CustomButton>();
            return mVersionLabel_CustomButton;
        }
    }
    public Text ccTapticLabel_Text
    {
        get
        {
            if (mTapticLabel_Text == null)
                mTapticLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TapticLabel").GetComponent<Text>();
            return mTapticLabel_Text;
        }
    }

    /// <summary>
    /// The cc getters resolve the children here, before any handler can run.
    /// </summary>
    public static HomeSetting Create(Transform parent, Action onCheating)
    {
        HomeSetting panel = YHUtils.Instantiate("UI/Prefabs/HomeSetting", parent).AddComponent<HomeSetting>();
        panel.mOnCheating = onCheating;
        panel.ccTapticBtn_CustomButton.onClick += panel.OnTapticBtnClicked;
        panel.ccNoAdsBtn_CustomButton.onClick += () => GameManager.getInstance().RemoveAds(panel.Refresh);
        panel.ccRestoreBtn_CustomButton.onClick += () => GameManager.getInstance().Restore(panel.Refresh);
        panel.ccCloseBtn_CustomButton.onClick += panel.Hide;
        panel.ccVersionLabel_CustomButton.onClick += panel.OnVersionLabelClicked;
        // Without this first Refresh, the label and the no-ads button keep whatever the prefab
        // holds until the first toggle.
        panel.Refresh();
        return panel;
    }

    private void Refresh()
    {
        // Only two states are shown: "ON" while the flag is true, otherwise "OFF".
        ccTapticLabel_Text.text = GameApplication.Instance.IsTapticImpactOpened ? "ON" : "OFF";
        // Once ads are disabled, the no-ads button is hidden rather than disabled.
        ccNoAdsBtn_CustomButton.gameObject.SetActive(!GameApplication.Instance.AdsDisable);
    }

    private void OnTapticBtnClicked()
    {
        // The flag is written first, so the following Refresh reads the new value.
        GameApplication.Instance.IsTapticImpactOpened = !GameApplication.Instance.IsTapticImpactOpened;
        Refresh();
    }

    private void OnVersionLabelClicked()
    {
        // Taps one to four only count. On the fifth, the count equals CheatTaps, drops back to
        // zero before the callback runs, and the callback fires.
        if (++mVersionTaps == CheatTaps)
        {
            mVersionTaps = 0;
            mOnCheating();
        }
    }
}
