/*
 * Runs the play phase of the game scene: the first screen touch turns the home screen into a
 * running level, and drags steer the host car. A level ends through completion, which shows a
 * finish or challenge-result panel, or through death, which offers a reborn or a restart. The
 * lines also handle camera moves, currency labels, trial weapons, tutorial boards and the home and
 * pause buttons. mIsPlayingGame and mIsStandForReborn decide what a touch does, and CameraSpeedFix
 * decides whether touch-driven camera moves may cancel the shared "CameraSmooth" tween.
 */
using WTooltip.WidgetTips;
using DG.Tweening;
using Lean.Pool;
using Lean.Touch;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class GameScene : SceneBase {

	void CheckTrialWeapon()
	{
		// A trial weapon is offered only on levels whose LevelType is "1", and only when
		// WeaponTrialHelper allows a pop; the home UI stays hidden until one of the panel's
		// callbacks calls ShowUIs.
		if (mLevelInfoCur.LevelType == "1" && WeaponTrialHelper.GetCanPop())
		{
			mTrialWeaponTemplate = WeaponTrialHelper.GetWeapon();
			if (mTrialWeaponTemplate != null)
			{
				HideUIs();
				WeaponTrialHelper.SetLastPopLevelIndex();
				// The first callback applies the trial: it marks the slot in CarStuffsHelper,
				// refreshes the upgrade panel if one exists, re-equips the host and recomputes HP.
				// The empty second callback leaves the UI hidden, and the third only restores it.
				TrialLayer trialLayer = TrialLayer.Create(ccTopLayerTransform, mTrialWeaponTemplate, 1, delegate
				{
					IsUseTrialWeapon = true;
					CarStuffsHelper.SetTrial(mTrialWeaponTemplate.Slot, mTrialWeaponTemplate.Index);
					if (mUpgradeLayer)
					{
						mUpgradeLayer.UpdatePanel();
					}
					mHost.RefreshWeapon(mTrialWeaponTemplate.Slot, mTrialWeaponTemplate.Index);
					if(mTrialWeaponTemplate.Slot == 2)
					{
						RefreshSkillBtn();
					}
					InitHP();
					RefreshCarSceneBtn();
					ShowUIs();
				}, delegate
				{
				}, delegate
				{
					ShowUIs();
				});
				trialLayer.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true, 0f);
			}
		}
	}
	void HideUIs()
	{
		if (mAirdropGiftbox) {
			mAirdropGiftbox.Hide ();
		}
		ccStaticLayer.SetActive(false);
		ccHomeLayer.SetActive(false);
	}
	/// <summary>
	/// Counterpart of HideUIs: both layers come back at alpha 0 and fade in over 0.5s instead of
	/// popping in.
	/// </summary>
	void ShowUIs()
	{
		if (mAirdropGiftbox) {
			mAirdropGiftbox.Show ();
		}
		ccStaticLayer.SetActive (true);
		ccStaticLayer_CanvasGroup.alpha = 0f;
		ccStaticLayer_CanvasGroup.DOFade (1f, 0.5f);
		ccHomeLayer.SetActive (true);
		ccHomeLayer_CanvasGroup.alpha = 0f;
		ccHomeLayer_CanvasGroup.DOFade (1f, 0.5f);
	}
	/// <summary>
	/// Reached from every touch-begin. The first touch starts the level. After that, a touch only
	/// acts when RebornGame has set mIsStandForReborn, and then it resumes the map after a revive.
	/// Any other touch does nothing here.
	/// </summary>
	void PlayingGame()
	{
		if (!mIsPlayingGame)
		{
			mIsPlayingGame = true;

			SampleSound2D.PlayBackground("1001_b", 1f, 1f);

			if (mAirdropGiftbox) {
				Destroy (mAirdropGiftbox.gameObject);
			}
			InitHP();

			SetCameraFarView ();

			// The home layer is deactivated only after its 0.3s fade ends. The game layer waits
			// 0.15s so the two fades overlap partly.
			ccHomeLayer_CanvasGroup.DOFade(0f, 0.3f).OnComplete(delegate
			{
				ccHomeLayer.SetActive(false);
			});
			ccTopLayer_CanvasGroup.DOFade(0f, 0.3f);
			ccGameLayer.SetActive(true);
			ccGameLayer_CanvasGroup.DOFade(1f, 0.3f).SetDelay(0.15f);
			ccdrag2Play_CanvasGroup.DOFade(0f, 0.3f);

			ccHomeSettingBtn_RectTransform.DOAnchorPosX(-130f, 0.25f, false).SetUpdate(true).SetEase(Ease.Linear);
			ccGameSettingBtn_RectTransform.DOAnchorPosX(0f, 0.25f, false).SetUpdate(true).SetDelay(0.25f).SetEase(Ease.Linear);

			ccMapRoot_GameWorldMap.Play();
			ShowTutorialBoard("LR");
			StartProgressSkillBtn();
			LevelStartEvent();
			ShowBonusTip();
			mHost.StopIdleAction();
			// The urgent-task panel only exists for levels that define one; ExecuteUrgentTask and
			// TakeUrgentTaskRewards do nothing while it is missing.
			if (mLevelInfoCur.UrgentTask != null) {
				mUrgentTaskPanel = UrgentTaskPanel.Create (mLevelInfoCur.UrgentTask);
			}
		}
		else if(mIsStandForReborn) {
			mIsStandForReborn = false;
			ccMapRoot_GameWorldMap.StartByReborn();
			ccdrag2Play_CanvasGroup.DOFade(0f, 0.3f);
			// A revived car gets an acceleration at once instead of starting from idle.
			mHost.StartAccelerate(2f, 1f);
			mHost.StopIdleAction();
		}
	}
	void DoGameFinishUIAction()
	{
		ccGameSettingBtn_CanvasGroup.DOFade(0f, 0.5f);
		ccGameLayer_CanvasGroup.DOFade(0f, 0.5f).OnComplete(delegate
		{
			SampleSound2D.PlayEffect("1004");
			SampleSound2D.PlayEffect("1005");
			YHUtils.Instantiate("Effect/ITO/victory", ccMainCameraTransform);
		});
	}
	/// <summary>
	/// The bar is 336 units wide at full progress and stays 30 high, so a gameProgress of 0.5 gives
	/// a width of 168.
	/// </summary>
	void RefreshGameProgress()
	{
		if (mIsPlayingGame && ccMapRoot_GameWorldMap) {
			ccGameProgress_RectTransform.sizeDelta = new Vector2(336f * ccMapRoot_GameWorldMap.gameProgress, 30f);
		}
	}
	void OnGameCompleted()
	{
		GameManager.getInstance().GameFinish(1.25f);

		SetCameraNearView();

		ccMapRoot_GameWorldMap.Stop();
	}
	/// <summary>
	/// Hides the base GameFinish. It ends the skill button and trial equipment at once, but opens
	/// the result panel only after delay seconds. It also collects urgent-task rewards before that
	/// panel appears.
	/// </summary>
	new public void GameFinish(float delay)
	{
	
		StopProgressSkillBtn();
		LevelEndEvent();
		DoGameFinishUIAction();
		CarStuffsHelper.ClearTrial();
		CarIndexHelper.ClearTrial();
		TakeUrgentTaskRewards ();
		DOTween.Sequence().AppendInterval(delay).AppendCallback(delegate
		{
			if(sceneMode == SceneMode.normal)
			{
				int count = GameManager.getInstance().GainDiamondCount;
				// A bonus level that earned no diamonds still reports 10 to the finish panel;
				// otherwise the earned count is passed as is.
				if (count <= 0 && LevelInfoHelper.IsBonus (mLevelInfoCur)) {
					count = 10;
				}
				FinishLayer finishLayer = FinishLayer.Create(ccPopLayerTransform, mLevelInfoPre, mLevelInfoCur, count, NextLevel, delegate
				{
					// IsUseTrialWeapon is cleared first, so the trial follow-up panel shows once
					// per finish. Its second callback advances the level and goes to the car scene
					// instead of reloading this one.
					if (mTrialWeaponTemplate != null && IsUseTrialWeapon) {
						IsUseTrialWeapon = false;
						TrialLayer trialLayer = TrialLayer.Create(ccTopLayerTransform, mTrialWeaponTemplate, 2, delegate {
						}, delegate {
							GameManager.getInstance().NextLevel();
							GameManager.getInstance().ResetGameData(true);
							OnCarSceneBtnClicked();
						}, delegate {
							GameManager.getInstance().ShowInterstitial(GameManager.eAdsTag.inter_end, NextLevel);

						});
						trialLayer.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true, 0f);
					}else {
						GameManager.getInstance().ShowInterstitial(GameManager.eAdsTag.inter_end, NextLevel);
					}

				});
				finishLayer.doPanelClickedAction(PopupPanel.ShowAction.eNormalFade, true, 0f);
			}
			else if(sceneMode == SceneMode.challenge)
			{
				GameSceneChallengeResultPanel.Create(ccPopLayerTransform);
			}
			ccTopLayer_CanvasGroup.DOFade(1f, 0.3f);
		});
	}
	void NextLevel()
	{
		GameManager.getInstance().NextLevel();
		GameManager.getInstance().ResetGameData(true);
		LoadingScene.GotoScene("GameScene", "LoadingScene");
	}
	public void ExecuteUrgentTask(UrgentTaskType type){
		if (mUrgentTaskPanel) {
			mUrgentTaskPanel.Execute (type);
		}
	}
	public void TakeUrgentTaskRewards(){
		if (mUrgentTaskPanel) {
			mUrgentTaskPanel.TakeRewards ();
		}
	}
	/// <summary>
	/// The die panel waits delay seconds. SetUpdate(false) makes that wait follow scaled time, so
	/// slow motion stretches it.
	/// </summary>
	new public void GameDie(float delay, string dieType)
	{
		StopProgressSkillBtn();
		DOTween.Sequence().AppendInterval(delay).SetUpdate(false).AppendCallback(PopDieLayer);
		LevelFailEvent(dieType);
		ccMapRoot_GameWorldMap.StopByHostDie();
	}
	void PopDieLayer()
	{
		if(sceneMode == SceneMode.normal)
		{
			DieLayer dieLayer = DieLayer.Create(ccUIRootTransform, RebornGame, RestartGameByDie);
			dieLayer.doPanelClickedAction(PopupPanel.ShowAction.eNormalFade, true, 0f);
		}
		else if(sceneMode == SceneMode.challenge)
		{
			GameSceneChallengeContinuePanel.Create(ccUIRootTransform, RebornGame, RestartGameByChallengeDie);
		}

	}
	/// <summary>
	/// The death position is read before the host is destroyed, because the new car is spawned
	/// there by AddCar. ResetGameData(false) differs from the true used on restarts. The drag
	/// prompt becomes visible again, and the next touch goes through the reborn branch of
	/// PlayingGame.
	/// </summary>
	void RebornGame()
	{
		Vector3 pos = mHost.DiePosition;

		CarBody carBody = mHost.GetComponent<CarBody>();
		carBody.RemoveCarBodys();
		Destroy(mHost.gameObject);
		ccMapRoot_GameWorldMap.RemoveCar(mHost);
		AddCar(pos);
		InitHP();

		GameManager.getInstance().ResetGameData(false);
		mIsStandForReborn = true;
		ccdrag2Play_CanvasGroup.alpha = 1f;
		ChargeFullSkillBtn();
	}

	void RestartGameByPause()
	{
		GameManager.getInstance().ResetGameData(true);
		LoadingScene.GotoScene("GameScene", "LoadingScene");
	}
	/// <summary>
	/// Trial equipment is cleared before the interstitial, so the reloaded scene starts without it.
	/// </summary>
	void RestartGameByDie()
	{
		CarStuffsHelper.ClearTrial();
		CarIndexHelper.ClearTrial();
		GameManager.getInstance().ShowInterstitial (GameManager.eAdsTag.inter_die, delegate {
			GameManager.getInstance().ResetGameData(true);
			LoadingScene.GotoScene("GameScene", "LoadingScene");
		});
	}
	/// <summary>
	/// A challenge death does not reload the scene; after the interstitial it switches this scene
	/// back to normal mode.
	/// </summary>
	void RestartGameByChallengeDie()
	{
		GameManager.getInstance().ShowInterstitial (GameManager.eAdsTag.inter_challenge_end, delegate {
			GameManager.getInstance().ResetGameData(true);
			Enter (SceneMode.normal);
		});
	}
	/// <summary>
	/// Ignored once the level has finished or the host has died.
	/// </summary>
	void OnScreenTouchBegin(PointerEventData ped)
	{
		if (GameManager.getInstance().IsFinish || GameManager.getInstance().IsDie)
		{
			return;
		}

		mHost.StartDrive();

		PlayingGame();
		SetCameraDrive();
		OnSkillBtnTouchBegin ();
		mLastTouchScreenPoint = ped.position;

		mBeginTouchScreenPoint = ped.position;
		// Resetting targetX to the car's current x makes each new drag steer relative to where the
		// car already is, not to an old target.
		mHost.targetX = mHost.transform.position.x;
		mHost.idlingDrive = false;
	}
	void OnScreenDrag(PointerEventData ped)
	{
		if (GameManager.getInstance().IsFinish || GameManager.getInstance().IsDie)
		{
			return;
		}

		// The horizontal pixel delta is scaled by car_horizontal_move / Screen.width, so dragging
		// across the whole screen width moves targetX by car_horizontal_move on any resolution.
		float deltaX = (ped.position.x - mLastTouchScreenPoint.x) * car_horizontal_move / Screen.width;
		mLastTouchScreenPoint = ped.position;

		mHost.targetX += deltaX;

		if (!IsDragSkillBtn) {
			Vector2 moveDeltaPixel = mLastTouchScreenPoint - mBeginTouchScreenPoint;
			// 1500 is a squared pixel distance, so the skill-button drag starts once the finger is
			// about 38.7 pixels from where the touch began.
			if (moveDeltaPixel.sqrMagnitude > 1500f) {
				OnSkillBtnDrag ();
			}
		}
	}
	void OnScreenTouchEnd(PointerEventData ped)
	{
		if (GameManager.getInstance().IsFinish || GameManager.getInstance().IsDie)
		{
			return;
		}

		mHost.idlingDrive = true;
		SetCameraIdle ();
		OnSkillBtnTouchEnd ();
	}
	/// <summary>
	/// DOKill stops every tween on the camera transform, including any "CameraSmooth" move. The
	/// follow target is cleared only after the 1s move ends, so the camera stops tracking at the
	/// near-view pose.
	/// </summary>
	void SetCameraNearView()
	{
		ccMainCameraTransform.DOKill ();
		ccMainCameraTransform.DOLocalRotate (new Vector3 (0f, 15f, -4f), 1f, RotateMode.Fast).SetEase (Ease.InOutSine);
		ccMainCameraTransform.DOLocalMove (new Vector3 (-6f, 0f, -5f), 1f, false).SetEase (Ease.InOutSine).OnComplete (delegate {
			ccFollowCamera_FollowCamera.Target = null;
		});
	}
	void SetCameraFarView()
	{
		// CameraSpeedFix blocks touch-driven camera moves until the rotation back to zero
		// completes.
		CameraSpeedFix = true;
		ccMainCameraTransform.DOKill ();
		ccMainCameraTransform.DOLocalMove (Vector3.zero, 1f, false).SetEase (Ease.InOutSine);
		ccMainCameraTransform.DOLocalRotate (Vector3.zero, 1f, RotateMode.Fast).SetEase (Ease.InOutSine).OnComplete (delegate
		{
			CameraSpeedFix = false;
		});
	}
	public void SetCameraSprintView()
	{
		if (!mAccEffect) {
			mAccEffect = GameManager.getInstance ().PlayITOEffect ("suduxian", ccMainCameraTransform, 0f).GetComponent<ParticleSystem> ();
		}
		mAccEffect.Play ();
		// Keeps SetCameraDrive and SetCameraIdle from cancelling the sprint move;
		// SetCameraRunningView clears it, after its own tween ends.
		CameraSpeedFix = true;
		DOTween.Kill ("CameraSmooth");
		ccMainCameraTransform.DOLocalMove (new Vector3 (0f, 0f, -6f), 1f, false).SetEase (Ease.InOutSine).SetId ("CameraSmooth");
	}
	public void SetCameraRunningView()
	{
		if (mAccEffect) {
			mAccEffect.Stop ();
		}
		// The move back to the driving offset of -2 reuses the "CameraSmooth" id, so a later
		// sprint or touch move can cancel it.
		DOTween.Kill ("CameraSmooth");
		ccMainCameraTransform.DOLocalMove (new Vector3 (0f, 0f, -2f), 1f, false).SetEase (Ease.InOutSine).SetId ("CameraSmooth").OnComplete (delegate {
			CameraSpeedFix = false;
		});
	}
	/// <summary>
	/// SetCameraDrive and SetCameraIdle only move the camera while CameraSpeedFix is false, so they
	/// never override the far-view or sprint moves.
	/// </summary>
	void SetCameraDrive()
	{
		if (!CameraSpeedFix) {
			DOTween.Kill ("CameraSmooth");
			ccMainCameraTransform.DOLocalMove (new Vector3 (0f, 0f, -2f), 1f, false).SetEase (Ease.InOutSine).SetId ("CameraSmooth");
		}
	}
	void SetCameraIdle()
	{
		if (!CameraSpeedFix) {
			DOTween.Kill ("CameraSmooth");
			ccMainCameraTransform.DOLocalMove (Vector3.zero, 1f, false).SetEase (Ease.InOutSine).SetId ("CameraSmooth");
		}
	}
	public void RefreshCurrencyCount() {
		ccCashLabel_Text.text = KMHelper.KM (GameManager.getInstance ().GetCashCount ());
		ccDiamondLabel_Text.text = KMHelper.KM (GameManager.getInstance ().GetDiamondCount ());
		ccFlagLabel_Text.text = KMHelper.KM (GameManager.getInstance ().GetFlagCount ());
	}
	public void RefreshCash(int c) {
		ccCashLabel_Text.text = KMHelper.KM (c);
	}
	public void RefreshDiamond(int d) {
		ccDiamondLabel_Text.text = KMHelper.KM (d);
	}
	public void RefreshFlag(int f) {
		ccFlagLabel_Text.text = KMHelper.KM (f);
	}
	void AddUpgradeLayer()
	{
		mUpgradeLayer = UpgradeLayer.Create (this, ccHomeBottomTransform, mHost, WeaponLevelUpEffectCallback, OnClickMaxWeaponItem);
		mUpgradeLayer.doPanelClickedAction(PopupPanel.ShowAction.eNormalFade, true, 0f);
	}
	void WeaponLevelUpEffectCallback()
	{
		SampleSound2D.PlayEffect("1012");

		Transform levelupTF = GameManager.getInstance().PlayITOEffect("levelup", mHost.transform.parent, 3f);
		levelupTF.position = new Vector3(mHost.transform.position.x, 0.001f, mHost.transform.position.z);
		levelupTF.localScale = Vector3.one * 0.94f;
	}
	void OnClickMaxWeaponItem(string type) {
		StoreTemplate t = CarStuffsHelper.GetOpenButLock (type);
		if (t != null) {
			NewWeaponLayer newWeaponLayer = NewWeaponLayer.Create (ccTopLayerTransform, t, delegate() {
				OnCarSceneBtnClicked ();
			});
			newWeaponLayer.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true, 0f);
		}
	}
	void AddLevelMarkLayer()
	{
		LevelMarkLayer.Create(ccLevelMarkTransform, sceneMode);
	}
	void AddKillLayer()
	{
		m_KillLayer = KillLayer.Create (ccKillLayerTransform, ccMapRoot_GameWorldMap.AICount);
	}
	public void RefreshKillLayer(string vehicleType)
	{
		m_KillLayer.RefreshKillLayer (vehicleType);
	}
	/// <summary>
	/// The label appears 80 UI units above the world position and drifts by a random integer
	/// offset: x in [-32, 32) and y in [40, 60). A set isAdd turns it green whatever isHost is;
	/// otherwise host hits are red and others white. The fade starts after delay, but the object is
	/// always destroyed at 0.5s, so a delay over 0.35s cuts the fade short.
	/// </summary>
	public void ShowDeduct(bool isHost, Vector3 pos, string t, float delay, bool isAdd = false)
	{
		Text text = YHUtils.Instantiate ("UI/Prefabs/GameScene/Deduct", ccGameLayerTransform).GetComponent<Text>();
		text.transform.localPosition = GameManager.getInstance().GetUGUIPosition(ccGameLayer_RectTransform, pos) + new Vector2 (0f, 80f);
		text.text = t;
		text.color = isAdd ? Color.green : (isHost ? Color.red : Color.white);
		Vector3 offset = new Vector3 (UnityEngine.Random.Range (-32, 32), UnityEngine.Random.Range (40, 60), 0f);
		text.transform.DOLocalMove (offset, 0.3f, false).SetRelative (true).SetEase (Ease.OutSine);
		text.DOFade (0f, 0.15f).SetDelay (delay);
		Destroy (text.gameObject, 0.5f);
	}
	void RefreshCarSceneBtn()
	{
		// The car-scene button is hidden while either a trial weapon or a trial car index is above
		// zero.
		ccCarSceneBtn.SetActive(!(GameManager.getInstance().TrialWeaponIndex > 0 || GameManager.getInstance().TrialCarIndex > 0));
	}
	void OnCarSceneBtnClicked()
	{
		LoadingScene.GotoScene("CarScene", "LoadingScene");
	}
	void OnSigninBtnClicked()
	{
		HideUIs ();
		SigninPanel signinPanel = SigninPanel.Create(ccUIRootTransform, ShowUIs);
		signinPanel.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true, 0f);
	}
	void OnChallengeBtnClicked()
	{
		HideUIs ();
		ChallengePanel.Create(ccUIRootTransform, 0.85f, delegate
		{
			ShowUIs();
		}, delegate
		{
		}).doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true, 0f);
	}
	void OnHomeSettingBtnClicked()
	{
		if(sceneMode == SceneMode.normal)
		{
			// The callback passed to HomeSetting grants large currency amounts, stores the
			// cheatingState preference and enables free use and level selection through
			// GameManager.
			HomeSetting homeSetting = HomeSetting.Create(ccUIRootTransform, delegate
			{						
				GameManager.getInstance().IsFreeAll = true;
				PlayerPrefs.SetInt("cheatingState", 1);
				GameManager.getInstance().AddCashCount(99999, "Cheating");
				GameManager.getInstance().AddDiamondCount(99999, "Cheating");
				GameManager.getInstance().AddFlagCount(100, "Cheating");
				RefreshCurrencyCount();
				GameManager.getInstance().IsCheatingSelectLevel = true;
				RefreshCheatingSelectLevel();
			});
			homeSetting.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true, 0f);
		}
		else if(sceneMode == SceneMode.challenge)
		{
			Enter(SceneMode.normal);
		}
	}
	void OnGameSettingBtnClicked()
	{
		PauseGame();
		// The restart callback resumes time before reloading, so the reload does not run at a time
		// scale of 0.
		GameSetting gameSetting = GameSetting.Create(ccUIRootTransform, delegate {
			ResumeGame();
			RestartGameByPause();
		}, delegate {
			ResumeGame();
		});
		gameSetting.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale, true, 0f);
	}
	/// <summary>
	/// The saved value is whatever Time.timeScale is after GameManager.ResumeTimeScale runs, and
	/// ResumeGame restores exactly that value.
	/// </summary>
	void PauseGame(){
		GameManager.getInstance ().ResumeTimeScale ();
		TimeScaleWhenPause = Time.timeScale;
		Time.timeScale = 0f;
	}
	void ResumeGame(){
		Time.timeScale = TimeScaleWhenPause;
	}
	/// <summary>
	/// Calls a static method on an Android Java class through the Unity bridge. AndroidJavaClass
	/// only works in an Android build.
	/// </summary>
	void OnOppoEnterClicked(){
		AndroidJavaClass javaClass = new AndroidJavaClass ("com.fendavio.AppActivity");
		javaClass.CallStatic ("JumpLeisureSubject");
	}
	public void FinishTutorialLR()
	{
		TutorialHelper.SetLRState ();
		ccTutorial1Transform.DOKill ();
		ccTutorial1Transform.DOScale (Vector3.zero, 0.5f).SetEase (Ease.InBack);
	}
	/// <summary>
	/// Time slows briefly, and once the board has shrunk away the left-right board is requested.
	/// That board only appears if its tutorial has not been done.
	/// </summary>
	public void FinishTutorialT()
	{
		TutorialHelper.SetTState ();
		GameManager.getInstance ().SlowTime (0.15f, 2f);
		ccTutorial1Transform.DOKill ();
		ccTutorial1Transform.DOScale (Vector3.zero, 0.5f).SetEase (Ease.InBack).OnComplete (delegate {
			ShowTutorialBoard("LR");
		});
	}
	public void FinishTutorialTrap()
	{
		TutorialHelper.SetTrapState ();
		ccTutorial1Transform.DOKill ();
		ccTutorial1Transform.DOScale (Vector3.zero, 0.5f).SetEase (Ease.InBack);
	}
	/// <summary>
	/// Each board shows only while its TutorialHelper state is unset. Any t other than "LR", "T" or
	/// "Trap" is ignored.
	/// </summary>
	public void ShowTutorialBoard(string t)
	{
		if (!TutorialHelper.GetLRState () && t == "LR") {
			SampleSound2D.PlayEffect ("1003");
			ccTutorial1Label_Text.text = StringTemplate.Tem ("@9007").text;
			ccTutorial1Transform.DOKill ();
			ccTutorial1Transform.DOScale (Vector3.one, 0.5f).SetEase (Ease.OutBack);
		} else if (!TutorialHelper.GetTState () && t == "T") {
			SampleSound2D.PlayEffect ("1003");
			ccTutorial1Label_Text.text = StringTemplate.Tem ("@9008").text;
			ccTutorial1Transform.DOKill ();
			ccTutorial1Transform.DOScale (Vector3.one, 0.5f).SetEase (Ease.OutBack);
		} else if (!TutorialHelper.GetTrapState () && t == "Trap") {
			SampleSound2D.PlayEffect ("1003");
			ccTutorial1Label_Text.text = StringTemplate.Tem ("@9009").text;
			ccTutorial1Transform.DOKill ();
			ccTutorial1Transform.DOScale (Vector3.one, 0.5f).SetEase (Ease.OutBack);
		}
	}
	/// <summary>
	/// Both scale tweens are queued together: the board grows in 0.5s, stays about 4.5s, and
	/// shrinks starting 5s after the call.
	/// </summary>
	void ShowBonusTip()
	{
		if (LevelInfoHelper.IsBonus (mLevelInfoCur)) {
			ccTutorial1.SetActive (true);
			ccTutorial1Transform.localScale = Vector3.zero;
			ccTutorial1Label_Text.text = StringTemplate.Tem ("@9010").text;
			ccTutorial1Transform.DOKill ();
			ccTutorial1Transform.DOScale (Vector3.one, 0.5f).SetEase (Ease.OutBack);
			ccTutorial1Transform.DOScale (Vector3.zero, 0.5f).SetDelay (5f).SetEase (Ease.InBack);

		}
	}
}
