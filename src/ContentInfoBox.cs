/*
 * Instantiates an offer box under the game scene's UI root, fills its title, content and button
 * text, and sends both buttons through Close. The ok path runs onOk and then Close; the close path
 * runs Close alone. Close disables both buttons, runs onClose and hides, so a later tap on either
 * button does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The ATT gift pack offer: title, content ({0} = the diamond count) and an ok button.
/// </summary>
public class ContentInfoBox : PopupPanel
{
    /// <summary>
    /// Both callbacks are invoked without null checks, so Create needs non-null onOk and onClose.
    /// </summary>
    private Action mOnOk;
    private Action mOnClose;

    private CustomButton mOkBtn_CustomButton;
    private CustomButton mCloseBtn_CustomButton;
    private Text mTitleLabel_Text;
    private Text mContentLabel_Text;
    private Text mOkBtnLabel_Text;

    public CustomButton ccOkBtn_CustomButton
    {
        get
        {
            if (mOkBtn_CustomButton == null)
                mOkBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "OkBtn").GetComponent<CustomButton>();
            return mOkBtn_CustomButton;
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
    public Text ccTitleLabel_Text
    {
        get
        {
            if (mTitleLabel_Text == null)
                mTitleLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TitleLabel").GetComponent<Text>();
            return mTitleLabel_Text;
        }
    }
    public Text ccContentLabel_Text
    {
        get
        {
            if (mContentLabel_Text == null)
                mContentLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "ContentLabel").GetComponent<Text>();
            return mContentLabel_Text;
        }
    }
    public Text ccOkBtnLabel_Text
    {
        get
        {
            if (mOkBtnLabel_Text == null)
                mOkBtnLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "OkBtnLabel").GetComponent<Text>();
            return mOkBtnLabel_Text;
        }
    }

    public static ContentInfoBox Create(int rewardCount, string title, string content, string button, Action onOk, Action onClose)
    {
        // The parent comes from GameManager's current game scene, so that scene must exist when
        // Create is called.
        ContentInfoBox box = YHUtils.Instantiate("UI/Prefabs/ContentInfoBox", GameManager.getInstance().GetGameScene().ccUIRootTransform).AddComponent<ContentInfoBox>();
        box.mOnOk = onOk;
        box.mOnClose = onClose;
        box.ccTitleLabel_Text.text = title;
        // The content's {0} takes rewardCount: "Get {0} diamonds" with 100 gives "Get 100
        // diamonds". A malformed brace in content makes string.Format throw.
        box.ccContentLabel_Text.text = string.Format(content, rewardCount);
        box.ccOkBtnLabel_Text.text = button;
        // Ok opens the settings and closes the box too, so the home UI comes back.
        box.ccOkBtn_CustomButton.onClick += () =>
        {
            box.mOnOk();
            box.Close();
        };
        box.ccCloseBtn_CustomButton.onClick += box.Close;
        return box;
    }

    private void Close()
    {
        // Disabling before the callback keeps a second tap on either button from running onOk or
        // onClose again while the box hides.
        ccOkBtn_CustomButton.setEnable(false);
        ccCloseBtn_CustomButton.setEnable(false);
        mOnClose();
        Hide();
    }
}
