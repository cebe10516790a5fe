/*
 * A rating popup that reports a single answer to the caller and then fades out and destroys
 * itself. Create stores the callback, wires both buttons and starts its own fade-and-scale show.
 */
using System;
using UnityEngine;

/// <summary>
/// Rating prompt: "LikeBtn" answers true, "DislikeBtn" false; the panel then goes away.
/// </summary>
public class RatePanel : PopupPanel
{
    private Action<bool> mOnResult;

    private CustomButton mLikeBtn_CustomButton;
    private CustomButton mDislikeBtn_CustomButton;

    /// <summary>
    /// Each cc getter finds its button by name once and then reuses it.
    /// </summary>
    public CustomButton ccLikeBtn_CustomButton
    {
        get
        {
            if (mLikeBtn_CustomButton == null)
                mLikeBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "LikeBtn").GetComponent<CustomButton>();
            return mLikeBtn_CustomButton;
        }
    }
    public CustomButton ccDislikeBtn_CustomButton
    {
        get
        {
            if (mDislikeBtn_CustomButton == null)
                mDislikeBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "DislikeBtn").GetComponent<CustomButton>();
            return mDislikeBtn_CustomButton;
        }
    }

    public static RatePanel Create(Transform parent, Action<bool> onResult)
    {
        RatePanel panel = YHUtils.Instantiate("UI/Prefabs/RatePanel", parent).AddComponent<RatePanel>();
        panel.mOnResult = onResult;
        panel.ccLikeBtn_CustomButton.onClick += () => panel.Answer(true);
        panel.ccDislikeBtn_CustomButton.onClick += () => panel.Answer(false);
        // The caller only creates it, so it shows itself.
        panel.doPanelClickedAction(ShowAction.eFadeAndScale, true);
        return panel;
    }

    private void Answer(bool like)
    {
        // Both buttons are turned off first, so a second tap while the callback runs or the panel
        // fades cannot answer twice.
        ccLikeBtn_CustomButton.setEnable(false);
        ccDislikeBtn_CustomButton.setEnable(false);
        // The callback runs before Hide starts, and the callback must be non-null.
        mOnResult(like);
        Hide();
    }
}
