using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Collections.Generic;

public partial class FinishLayer : PopupPanel
{
    private static FinishLayer sInstance = null;

    private void OnGNextBtnClicked()
    {
        OpenCarOrWeapon();

        GameManager.getInstance().NextLevel();
        GameManager.getInstance().ResetGameData(true);
        CloseEvent("gotoStore");

        if (GotCarInfo != null)
        {
            GameManager.getInstance().NewOpenCarIndex = GotCarInfo.Index;

            GiftLayerCloseEvent(GotCarInfo.key, "gotoStore");
        }

        LoadingScene.GotoScene("CarScene", "LoadingScene");
    }
    
    private void OnAdsBtnClicked()
    {
        if (IsFirstFree)
        {
            OpenCarOrWeapon();
            GameManager.getInstance().GetGameScene().SetTrialWeapon(GotWeaponInfo);
            CarStuffsHelper.SetTrial(GotWeaponInfo.Slot, GotWeaponInfo.Index);
            CloseEvent("adsWeaponFree");

            GiftLayerCloseEvent(GotWeaponInfo.key, "adsFree");

            mAdsCallback();

            this.Hide();
            return;
        }


        var tAdsTag = GameManager.eAdsTag.ad_reward_game_finish;
        if (GotWeaponInfo != null)
        {
            tAdsTag = GameManager.eAdsTag.ad_reward_game_trial;
        }

        var isInTime = GameManager.getInstance().GetCanRewardAds(tAdsTag, false);

        GameManager.getInstance().TrackAdButtonClick(tAdsTag);

        if (GameApplication.Instance.IsIncentivizedAdAvailable() && isInTime)
        {
            StopDTArrowAction();

            GameManager.getInstance().TrackAdShow(tAdsTag);

            GameApplication.Instance.ShowIncentivizedAd((b) =>
            {
                if (b)
                {
                    GameManager.getInstance().TrackAdShowEnd(tAdsTag, "success");

                    if (GotWeaponInfo != null)
                    {
                        OpenCarOrWeapon();
                        GameManager.getInstance().GetGameScene().SetTrialWeapon(GotWeaponInfo);
                        CarStuffsHelper.SetTrial(GotWeaponInfo.Slot, GotWeaponInfo.Index);
                        CloseEvent("adsWeapon");

                        GiftLayerCloseEvent(GotWeaponInfo.key, "ads");
                    }
                    else
                    {
                        if (BoxTag == "cash")
                        {
                            SampleSound2D.PlayEffect("1007");

                            GameManager.getInstance().AddCashCount(GiftCashCount * GiftAdsTimes, "GiftCashAds");
                            GameManager.getInstance().FlyCash(ccGift_cashTransform);
                            CloseEvent("adsCash");
                        }

                        if (BoxTag == "diamond")
                        {
                            SampleSound2D.PlayEffect("1007");

                            GameManager.getInstance().AddDiamondCount(GiftDiamondCount * GiftAdsTimes, "GiftDiamondAds");
                            GameManager.getInstance().FlyDiamond(ccGift_diamondTransform, true);
                            CloseEvent("adsDiamond");
                        }
                    }

                    ccNoThanksBtn_CustomButton.setEnable(false);
                    ccAdsBtn_CustomButton.setEnable(false);

                    DOTween.Sequence().AppendInterval(BoxTag == "cash" || BoxTag == "diamond" ? 2f : 0f).AppendCallback(() =>
                    {
                        mAdsCallback();

                        this.Hide();
                    });
                }
                else
                {
                    DoDTArrowAction();
                    
                    GameManager.getInstance().TrackAdShowEnd(tAdsTag, "interrupt");

                    Tips.Show(StringTemplate.Tem("@10002").text);
                }
            }, 5f);
        }
        else
        {
            GameManager.getInstance().TrackAdShowEnd(tAdsTag, "failed");

            Tips.Show(StringTemplate.Tem("@10001").text);
        }
    }
    
    private void OnNoThanksBtnClicked()
    {
        if (GotCarInfo != null)
        {
            ccNoThanksBtn_CustomButton.setEnable(false);
            ccAdsBtn_CustomButton.setEnable(false);

            DOTween.Sequence().AppendInterval(0.5f).AppendCallback(() =>
            {
                OpenCarOrWeapon();
                CloseEvent("nothanksCar");
                GiftLayerCloseEvent(GotCarInfo.key, "close");

                mNextCallback();

                this.Hide();
            });
        }
        else if (GotWeaponInfo != null)
        {
            ccNoThanksBtn_CustomButton.setEnable(false);
            ccAdsBtn_CustomButton.setEnable(false);

            DOTween.Sequence().AppendInterval(0.5f).AppendCallback(() =>
            {
                OpenCarOrWeapon();
                CloseEvent("nothanksWeapon");
                GiftLayerCloseEvent(GotWeaponInfo.key, "nothanks");

                mNextCallback();

                this.Hide();
            });
        }
        else
        {
            if (BoxTag == "cash")
            {
                GameManager.getInstance().AddCashCount(GiftCashCount, "GiftCashNormal");
                GameManager.getInstance().FlyCash(ccGift_cashTransform);
                CloseEvent("nothanksCash");
            }
            if (BoxTag == "diamond")
            {
                GameManager.getInstance().AddDiamondCount(GiftDiamondCount, "GiftDiamondNormal");
                GameManager.getInstance().FlyDiamond(ccGift_diamondTransform, true);
                CloseEvent("nothanksDiamond");
            }

            ccNoThanksBtn_CustomButton.setEnable(false);
            ccAdsBtn_CustomButton.setEnable(false);
            DOTween.Sequence().AppendInterval(2f).AppendCallback(() =>
            {
                mNextCallback();

                this.Hide();
            });
        }
    }

    private void AddFlag(float delay)
    {
        GameManager.getInstance().ShowFlagAdditionAction(GotFlag, 0.8f, 0.25f + delay);
        GameManager.getInstance().AddFlagCount(GotFlag, "finish");
    }

    private void InitDynamicTimesLayer()
    {
        var tCount = DTNumbers.Length;
        GameObject tTNObject = null;
        RectTransform tTNRectTransform = null;
        Image tTNImage = null;
        Single tTNWidth = 0f;
        Vector2 tBgSize = ccDTBg_RectTransform.rect.size;
        Single tBgHei = tBgSize.y;
        Single tBgWid = tBgSize.x;
        Single tPositionX = -tBgWid / 2;
        Text tTNLabel = null;

        Vector2 tTweenPosition = ccDTArrow_RectTransform.localPosition;
        tTweenPosition.x = tPositionX + tBgWid * DTPercentages[0] / 2;
        ccDTArrow_RectTransform.localPosition = tTweenPosition;

        for (Int32 i = 0; i < tCount; ++i)
        {
            tTNObject = new GameObject();
            tTNObject.transform.parent = ccDTBgTransform;
            tTNRectTransform = tTNObject.AddComponent<RectTransform>();
            tTNRectTransform.localScale = Vector2.one;
            tTNImage = tTNObject.AddComponent<Image>();
            
            tTNImage.color = DTColors[i];

            tTNWidth = tBgWid * DTPercentages[i];
            tTNRectTransform.sizeDelta = new Vector2(tTNWidth, tBgHei);
            tPositionX += tTNWidth / 2;
            tTNRectTransform.localPosition = new Vector2(tPositionX, 0);

            tTNLabel = YHUtils.Instantiate("UI/Prefabs/GameScene/LabelMode1", ccDTBg1Transform).GetComponent<Text>();
            tTNLabel.transform.localPosition = new Vector2(tPositionX, tBgHei - 20);
            tTNLabel.text = String.Format("x{0}", DTNumbers[i]);
            tTNLabel.color = DTColors[i];
            tTNLabel.transform.localScale = Vector2.one * DTTextScales[i];

            tPositionX += tTNWidth / 2;
        }
        ccDTArrow_RectTransform.SetAsLastSibling();

        ccDynamicTimesLayer.SetActive(true);
        ccDynamicTimesLayerTransform.localScale = Vector2.zero;

        SavedArrowPosition = ccDTArrow_RectTransform.localPosition;
    }

    private void DoDTArrowAction()
    {
        ccDTArrow_RectTransform.localPosition = SavedArrowPosition;
        ccDTArrow_RectTransform.DOLocalMoveX(-SavedArrowPosition.x, 1.5f).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo).SetId("DTArrowAction").OnUpdate(RefreshArrowState);
    }

    private void StopDTArrowAction()
    {
        DOTween.Kill("DTArrowAction");
    }

    private void RefreshArrowState()
    {
        var bgWid = ccDTBg_RectTransform.sizeDelta.x;
        var arrowPosition = ccDTArrow_RectTransform.localPosition.x + bgWid / 2;
        var degree = arrowPosition / bgWid;

        var newAdsTimes = GiftAdsTimes;
        for (Int32 i = DTDegree.Length - 1; i >= 0; --i)
        {
            if (degree >= DTDegree[i])
            {
                newAdsTimes = DTNumbers[i];
                break;
            }
        }
        if (newAdsTimes != GiftAdsTimes)
        {
            GiftAdsTimes = newAdsTimes;

            if (IsDiamond)
            {
                ccDAdsCountLabel_Text.text = KMHelper.KM(GainDiamond * GiftAdsTimes);
                ccDAdsTimesLabel_Text.text = String.Format("x{0}", GiftAdsTimes.ToString());
            }
            else if(BoxTag == "diamond")
            {
                ccAdsCountLabel_Text.text = KMHelper.KM(GiftDiamondCount * GiftAdsTimes);
                ccAdsTimesLabel_Text.text = String.Format("x{0}", GiftAdsTimes.ToString());
            }
            else if (BoxTag == "cash")
            {
                ccAdsCountLabel_Text.text = KMHelper.KM(GiftCashCount * GiftAdsTimes);
                ccAdsTimesLabel_Text.text = String.Format("x{0}", GiftAdsTimes.ToString());
            }
        }
    }

    private void CloseEvent(String way)
    {
        var tDict = new Dictionary<String, object>();
        tDict["way"] = way;

        GameManager.getInstance().Track("UEvent_CloseFinishLayer", tDict);
    }

    private void GiftLayerCloseEvent(String name, String way)
    {
        var tDict = new Dictionary<String, object>();
        tDict["name"] = name;
        tDict["way"] = way;

        GameManager.getInstance().Track("UEvent_GiftLayerClose", tDict);
    }
}
