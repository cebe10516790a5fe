/*
 * Adds level-select cheats, analytics, the more-games panel, combo-kill banners, gift popups and
 * per-frame input to the game scene. The cheat buttons change GameManager.CurrentLevel, reset game
 * data, reload the scene and save the level to PlayerPrefs. The three level events send one
 * tracking event name with sceneresult 0, 1 or 2. The start event starts the level timer, and the
 * end event reads the elapsed time before stopping it. An airdrop click opens either the
 * tracking-permission gift pack or the diamond ads layer; both hide the scene UI and show it again
 * when closed.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public partial class GameScene : SceneBase
{
    /// <summary>
    /// Chooses the "challenge" scenetype in the analytics events, and turns off the combo-kill
    /// banner.
    /// </summary>
    public enum SceneMode
    {
        normal,
        challenge
    }

    #region Cheating
    /// <summary>
    /// Static, so the typed level name outlives the GameScene reload that OnCSLLoadBtnClicked
    /// starts, whose Awake loads that level and clears it.
    /// </summary>
    private static string CSLName = string.Empty;

    /// <summary>
    /// The cheat panel is shown, and its buttons wired, only while GameManager's cheat flag is set;
    /// with the flag off the handlers are never assigned here.
    /// </summary>
    private void RefreshCheatingSelectLevel()
    {
        ccCheatingSelectLevel.SetActive(GameManager.getInstance().IsCheatingSelectLevel);

        if (GameManager.getInstance().IsCheatingSelectLevel)
        {
            ccCSL_Next1_CustomButton.onClick = OnCSLNext1BtnClicked;
            ccCSL_Next10_CustomButton.onClick = OnCSLNext10BtnClicked;
            ccCSL_Pre1_CustomButton.onClick = OnCSLPre1BtnClicked;
            ccCSL_Pre10_CustomButton.onClick = OnCSLPre10BtnClicked;
            ccCSL_LoadBtn_CustomButton.onClick = OnCSLLoadBtnClicked;
        }
    }

    /// <summary>
    /// Saves the typed name in the static field before the reload, because this scene instance is
    /// destroyed by it.
    /// </summary>
    private void OnCSLLoadBtnClicked()
    {
        CSLName = ccCSL_InputField_InputField.text;
        LoadingScene.GotoScene("GameScene", "LoadingScene");
    }
    private void OnCSLNext1BtnClicked()
    {
        CheatingLevel(1);
    }
    private void OnCSLNext10BtnClicked()
    {
        CheatingLevel(10);
    }
    private void OnCSLPre1BtnClicked()
    {
        CheatingLevel(-1);
    }
    private void OnCSLPre10BtnClicked()
    {
        CheatingLevel(-10);
    }
    /// <summary>
    /// The level is clamped to at least 1 before it is used, so CurrentLevel 5 with num -10 gives
    /// -5 and then becomes 1. Game data is reset, the scene reloads, and the clamped level is
    /// written to the "LevelIndex" pref.
    /// </summary>
    private void CheatingLevel(int num)
    {
        GameManager.getInstance().CurrentLevel += num;
        if (GameManager.getInstance().CurrentLevel < 1)
        {
            GameManager.getInstance().CurrentLevel = 1;
        }
        GameManager.getInstance().ResetGameData(true);
        LoadingScene.GotoScene("GameScene", "LoadingScene");
        PlayerPrefs.SetInt("LevelIndex", GameManager.getInstance().CurrentLevel);
    }
    #endregion

#region Event
    /// <summary>
    /// The timer starts here so that LevelEndEvent can read the level time. Duration, continues and
    /// kills are sent as 0 because nothing has been played yet. Weapon levels 3, 2 and 5 give
    /// "3_2_5". Challenge mode wins over bonus when picking scenetype.
    /// </summary>
    private void LevelStartEvent()
    {
        GameTimeManager.getInstance().StartTimer();
        string weaponLevel = string.Format("{0}_{1}_{2}", mUpgradeLayer.WeaponLevelFR, mUpgradeLayer.WeaponLevelLR, mUpgradeLayer.WeaponLevelT);
        bool isBonus = LevelInfoHelper.IsBonus(mLevelInfoCur);
        Dictionary<string, object> para = new Dictionary<string, object>
            {
                { "scenetype", sceneMode == SceneMode.challenge ? "challenge" : isBonus ? "bonus" : "normal"},
                { "sceneresult", 0},
                { "playerCar", mHost.mCarTemplate.key},
                { "playerWeapon", CarStuffsHelper.GetUsedAll()},
                { "playerWeaponLevel", weaponLevel},
                { "gameDuration", 0},
                { "continueTimes", 0},
                { "levelKillAI", 0},
                { "failtype", "None"},
                { "levelProcess", 0},
            };
        GameManager.getInstance().Track("ohayoo_game_scenemap", para);
    }

    /// <summary>
    /// Unlike the start event, this one also sends challengeFailTimes, with -1 outside challenge
    /// mode.
    /// </summary>
    private void LevelEndEvent()
    {
        string weaponLevel = string.Format("{0}_{1}_{2}", mUpgradeLayer.WeaponLevelFR, mUpgradeLayer.WeaponLevelLR, mUpgradeLayer.WeaponLevelT);
        bool isBonus = LevelInfoHelper.IsBonus(mLevelInfoCur);
        Dictionary<string, object> para = new Dictionary<string, object>
            {
                { "scenetype", sceneMode == SceneMode.challenge ? "challenge" : isBonus ? "bonus" : "normal"},
                { "sceneresult", 1},
                { "playerCar", mHost.mCarTemplate.key},
                { "playerWeapon", CarStuffsHelper.GetUsedAll()},
                { "playerWeaponLevel", weaponLevel},
                { "gameDuration", GameTimeManager.getInstance().GetLevelTime()},
                { "continueTimes", GameManager.getInstance().mRebornCount},
                { "levelKillAI", GameManager.getInstance().KillAICountTotal},
                { "failtype", "None"},
                { "levelProcess", 1},
                { "challengeFailTimes", sceneMode == SceneMode.challenge ? ChallengeManager.instance.currentLevelfailedTimes : -1},
            };
        // The level time is read before EndTimer is called; reversing these two steps would report
        // the time after the timer is stopped.
        GameManager.getInstance().Track("ohayoo_game_scenemap", para);

        GameTimeManager.getInstance().EndTimer();
    }

    /// <summary>
    /// Sends the death type and the map's current progress; the timer is not stopped on this path.
    /// </summary>
    private void LevelFailEvent(string dieType)
    {
        string weaponLevel = string.Format("{0}_{1}_{2}", mUpgradeLayer.WeaponLevelFR, mUpgradeLayer.WeaponLevelLR, mUpgradeLayer.WeaponLevelT);
        bool isBonus = LevelInfoHelper.IsBonus(mLevelInfoCur);
        Dictionary<string, object> para = new Dictionary<string, object>
            {
                { "scenetype", sceneMode == SceneMode.challenge ? "challenge" : isBonus ? "bonus" : "normal"},
                { "sceneresult", 2},
                { "playerCar", mHost.mCarTemplate.key},
                { "playerWeapon", CarStuffsHelper.GetUsedAll()},
                { "playerWeaponLevel", weaponLevel},
                { "gameDuration", 0},
                { "continueTimes", 0},
                { "levelKillAI", 0},
                { "failtype", dieType},
                { "levelProcess", ccMapRoot_GameWorldMap.gameProgress},
                { "challengeFailTimes", sceneMode == SceneMode.challenge ? ChallengeManager.instance.currentLevelfailedTimes : -1}
            };
        GameManager.getInstance().Track("ohayoo_game_scenemap", para);
    }
    #endregion
    #region MoreGame
    private void ShowMoreGame()
    {
        // The more-games panel opens only for a level above 0.
        if (GameManager.getInstance().CurrentLevel > 0)
        {
            MoreGameManager.Instance.ShowWithSite("Moregame_home", "UI/Prefabs/MoreGame", ccMoreGameNodeTransform);
        }
    }
    #endregion
    #region Combo Kill
    /// <summary>
    /// The combo count is clamped into the template list, so comb 0 uses the first entry. With
    /// three entries, comb 7 uses index 2, the last one.
    /// </summary>
    public void ShowCombKill(int comb)
    {
        if (sceneMode != SceneMode.challenge)
        {
            var combKills = CombKillTemplate.Lis();
            var combKill = combKills[Mathf.Clamp(comb - 1, 0, combKills.Count - 1)];
            SampleSound2D.PlayEffect(combKill.soundKey);

            cccombKill_Image.color = Color.white;
            cccombKill_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, combKill.icon);
            cccombKill_Image.SetNativeSize();
            // Killing the running tween first lets a new combo restart the slide from x 100 to
            // -30. SetUpdate(true) runs the tween on unscaled time, so it plays even while
            // timeScale is 0.
            cccombKill_RectTransform.DOKill();
            cccombKill_RectTransform.anchoredPosition = new Vector2(100, cccombKill_RectTransform.anchoredPosition.y);
            cccombKill_RectTransform.DOAnchorPosX(-30, 0.6f).SetEase(Ease.OutBounce).SetUpdate(true);
            cccombKillCount_Image.color = Color.white;
            cccombKillCount_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, combKill.numbericon);
            cccombKillCount_Image.SetNativeSize();
            // The count icon starts flattened to zero height and three times wider, then bounces
            // back to normal scale.
            cccombKillCountTransform.localScale = new Vector3(3, 0, 1);
            cccombKillCountTransform.DOKill();
            cccombKillCountTransform.DOScale(1, 0.6f).SetEase(Ease.OutBounce).SetUpdate(true);

            // Kills any fade still pending from an earlier combo before the new fade is scheduled,
            // so an old fade cannot hide the new banner early. Both images fade out over 0.15 s
            // after 3 s.
            cccombKill_Image.DOKill();
            cccombKillCount_Image.DOKill();

            cccombKill_Image.DOFade(0, 0.15f).SetEase(Ease.Linear).SetUpdate(true).SetDelay(3.0f);
            cccombKillCount_Image.DOFade(0, 0.15f).SetEase(Ease.Linear).SetUpdate(true).SetDelay(3.0f);
        }
    }
    #endregion

    #region Gift
    /// <summary>
    /// The display count and shown flag are set before the box opens, so the next airdrop click
    /// fails the ATT check and shows the diamond layer. The first callback opens the app's system
    /// settings; the second restores the hidden UI.
    /// </summary>
    private void ShowATTGiftpack()
    {
        GameManager.getInstance().attGiftpackDisplayTimes++;
        GameManager.getInstance().dailyAirdropATTGiftpackShowed = true;
        HideUIs();

        var contentInfoBox = ContentInfoBox.Create(GameManager.getInstance().attGiftpackRewardCount, StringTemplate.Tem("@30001").text, StringTemplate.Tem("@30002").text, StringTemplate.Tem("@30003").text, () =>
        {
            GameApplication.Instance.GotoAppSettings();
        }, () =>
        {
            ShowUIs();
        });

        contentInfoBox.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true);
    }

    private void ShowAirdropGiftpack()
    {
        HideUIs();

        // The close callback refreshes the currency counts before the UI is shown again, so any
        // diamonds gained are already on screen.
        var diamondAdsLayer = DiamondAdsLayer.Create(2, ccUIRootTransform, () =>
        {
            RefreshCurrencyCount();
            ShowUIs();
        });

        diamondAdsLayer.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true);
    }

    #region airdropGiftbox
    private void OnClickAirdropGiftBox()
    {
        #region ATTGiftpack
        // All five conditions must hold: feature enabled, below the display limit, tracking not
        // yet allowed, reward not yet taken and the shown flag still unset. If any one fails, the
        // diamond layer is used.
        if (GameManager.getInstance().attGiftpackEnable &&
           GameManager.getInstance().attGiftpackDisplayTimes < GameManager.getInstance().attGiftpackMaxDisplayTimes &&
           !GameApplication.Instance.appTrackingTransparencyEnable &&
           !GameManager.getInstance().attGiftpackRewardsGetted &&
           !GameManager.getInstance().dailyAirdropATTGiftpackShowed)
        {
            ShowATTGiftpack();
        }
        #endregion
        #region AirdropGiftbox
        else
        {
            ShowAirdropGiftpack();
        } 
        #endregion
    } 
    #endregion
    #endregion
    private void Update()
    {
        #region Quit
        // Escape does nothing during a scene load, so the app is not quit halfway through a
        // reload.
        if (!LoadingScene.Loading)
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                GameApplication.Instance.QuitApp();
            }
        }
        #endregion

        #region low priority
        // Target hints are set on every frame while ShowSkillTarget is true, and game progress is
        // refreshed on every frame.
        if (ShowSkillTarget)
        {
            mHost.TopWeaponHelper.SetHintTargets(true);
        }
        #endregion

        RefreshGameProgress();
    }
}
