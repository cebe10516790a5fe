using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Base of the popup panels: shows and hides the panel with a fade (and a scale) on unscaled time.
/// </summary>
public class PopupPanel : MonoBehaviour
{
    public enum ShowAction
    {
        eNormal,
        eFadeAndScale,
        eNormalFade
    }

    private const float kDuration = 0.25f;

    private CanvasGroup mCanvasGroup = null;
    private CanvasGroup ccCanvasGroup
    {
        get
        {
            if (mCanvasGroup == null)
            {
                mCanvasGroup = GetComponent<CanvasGroup>();
                if (mCanvasGroup == null)
                {
                    mCanvasGroup = gameObject.AddComponent<CanvasGroup>();
                }
            }
            return mCanvasGroup;
        }
    }

    /// <summary>
    /// Show: active at once, then fades in after the delay (eNormal appears at once). Hide: tweens
    /// out, then deactivates.
    /// </summary>
    public void doPanelClickedAction(ShowAction action, bool show, float delay = 0f)
    {
        if (!show)
        {
            TweenOut(action, delay, () => gameObject.SetActive(false));
            return;
        }
        DOTween.Kill(this);
        gameObject.SetActive(true);
        ccCanvasGroup.blocksRaycasts = true;
        transform.localScale = Vector3.one;
        if (action == ShowAction.eNormal)
        {
            ccCanvasGroup.alpha = 1f;
            return;
        }
        ccCanvasGroup.alpha = 0f;
        ccCanvasGroup.DOFade(1f, kDuration).SetDelay(delay).SetUpdate(true).SetId(this);
        if (action == ShowAction.eFadeAndScale)
        {
            transform.localScale = Vector3.one * 0.8f;
            transform.DOScale(1f, kDuration).SetEase(Ease.OutBack).SetDelay(delay).SetUpdate(true).SetId(this);
        }
    }

    /// <summary>
    /// Tweens out, then destroys the panel.
    /// </summary>
    public void Hide()
    {
        TweenOut(ShowAction.eNormalFade, 0f, () => Destroy(gameObject));
    }

    private void TweenOut(ShowAction action, float delay, TweenCallback done)
    {
        DOTween.Kill(this);
        // No more taps while it fades.
        ccCanvasGroup.blocksRaycasts = false;
        ccCanvasGroup.DOFade(0f, kDuration).SetDelay(delay).SetUpdate(true).SetId(this).OnComplete(done);
        if (action == ShowAction.eFadeAndScale)
        {
            transform.DOScale(0.8f, kDuration).SetDelay(delay).SetUpdate(true).SetId(this);
        }
    }

    // A child of the panel by name, and a button by name.
    protected GameObject Find(string name)
    {
        return YHUtils.FindGameObjectByNameInAllChildren(gameObject, name);
    }

    protected CustomButton Button(string name)
    {
        return Find(name).GetComponent<CustomButton>();
    }

    // The shared rewarded-ad gate: onWatched runs only when the tag is open and the ad was watched.
    protected static void ShowRewardAd(GameManager.eAdsTag tag, Action onWatched)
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
}
