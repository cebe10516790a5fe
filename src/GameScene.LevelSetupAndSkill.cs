/*
 * Sets up the game scene when it wakes and runs the special-weapon skill button through its
 * charge, ready, fire and recharge cycle. The cached properties at the top find child objects by
 * name once and keep them in fields. Awake chooses the level template, builds the map and AI
 * players, spawns the host car through AddCar, and then decides which popup shows first. AddCar
 * calls RefreshSkillBtn, which resets the button. StartProgressSkillBtn fills the button and hands
 * off to SkillActiveAction, the touch handlers lead to OnSkillBtnClicked, and its sequence
 * restarts charging. ClearSkillCD and AddHealth are public entry points that share the same button
 * and HP display state.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Diagnostics;

using Debug = UnityEngine.Debug;
using UnityEngine.EventSystems;

public partial class GameScene : SceneBase
{
#region MainRoot
    /// <summary>
    /// Lazily cached. Unity's implicit bool test on a UnityEngine.Object is false both for null and
    /// for a destroyed object, so the transform is fetched again in either case.
    /// </summary>
    public Transform ccroadTransform
    {
        get
        {
            if (!mroadTransform)
                mroadTransform = ccroad.transform;
            return mroadTransform;
        }
    }
    /// <summary>
    /// Returns the same Transform component as ccroadTransform, but fetched through GetComponent
    /// and cached in its own field.
    /// </summary>
    public Transform ccroad_Transform
    {
        get
        {
            if (mroad_Transform == null)
                mroad_Transform = ccroad.GetComponent<Transform>();
            return mroad_Transform;
        }
    }
    public BoxCollider ccroad_BoxCollider
    {
        get
        {
            if (mroad_BoxCollider == null)
                mroad_BoxCollider = ccroad.GetComponent<BoxCollider>();
            return mroad_BoxCollider;
        }
    }
    /// <summary>
    /// Searches every descendant of this scene object by name on first use. If nothing is found the
    /// field stays empty and the search runs again on the next access.
    /// </summary>
    public GameObject cclboundary
    {
        get
        {
            if (!mlboundary)
                mlboundary = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "lboundary");
            return mlboundary;
        }
    }
    public Transform cclboundaryTransform
    {
        get
        {
            if (!mlboundaryTransform)
                mlboundaryTransform = cclboundary.transform;
            return mlboundaryTransform;
        }
    }
    public Transform cclboundary_Transform
    {
        get
        {
            if (mlboundary_Transform == null)
                mlboundary_Transform = cclboundary.GetComponent<Transform>();
            return mlboundary_Transform;
        }
    }
    public BoxCollider cclboundary_BoxCollider
    {
        get
        {
            if (mlboundary_BoxCollider == null)
                mlboundary_BoxCollider = cclboundary.GetComponent<BoxCollider>();
            return mlboundary_BoxCollider;
        }
    }
    public GameObject ccrboundary
    {
        get
        {
            if (!mrboundary)
                mrboundary = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "rboundary");
            return mrboundary;
        }
    }
    public Transform ccrboundaryTransform
    {
        get
        {
            if (!mrboundaryTransform)
                mrboundaryTransform = ccrboundary.transform;
            return mrboundaryTransform;
        }
    }
    public Transform ccrboundary_Transform
    {
        get
        {
            if (mrboundary_Transform == null)
                mrboundary_Transform = ccrboundary.GetComponent<Transform>();
            return mrboundary_Transform;
        }
    }
    public BoxCollider ccrboundary_BoxCollider
    {
        get
        {
            if (mrboundary_BoxCollider == null)
                mrboundary_BoxCollider = ccrboundary.GetComponent<BoxCollider>();
            return mrboundary_BoxCollider;
        }
    }
    public GameObject cclboundary1
    {
        get
        {
            if (!mlboundary1)
                mlboundary1 = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "lboundary1");
            return mlboundary1;
        }
    }
    public Transform cclboundary1Transform
    {
        get
        {
            if (!mlboundary1Transform)
                mlboundary1Transform = cclboundary1.transform;
            return mlboundary1Transform;
        }
    }
    public Transform cclboundary1_Transform
    {
        get
        {
            if (mlboundary1_Transform == null)
                mlboundary1_Transform = cclboundary1.GetComponent<Transform>();
            return mlboundary1_Transform;
        }
    }
    public BoxCollider cclboundary1_BoxCollider
    {
        get
        {
            if (mlboundary1_BoxCollider == null)
                mlboundary1_BoxCollider = cclboundary1.GetComponent<BoxCollider>();
            return mlboundary1_BoxCollider;
        }
    }
    public GameObject ccrboundary1
    {
        get
        {
            if (!mrboundary1)
                mrboundary1 = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "rboundary1");
            return mrboundary1;
        }
    }
    public Transform ccrboundary1Transform
    {
        get
        {
            if (!mrboundary1Transform)
                mrboundary1Transform = ccrboundary1.transform;
            return mrboundary1Transform;
        }
    }
    public Transform ccrboundary1_Transform
    {
        get
        {
            if (mrboundary1_Transform == null)
                mrboundary1_Transform = ccrboundary1.GetComponent<Transform>();
            return mrboundary1_Transform;
        }
    }
    public BoxCollider ccrboundary1_BoxCollider
    {
        get
        {
            if (mrboundary1_BoxCollider == null)
                mrboundary1_BoxCollider = ccrboundary1.GetComponent<BoxCollider>();
            return mrboundary1_BoxCollider;
        }
    }
    public GameObject ccCanvasCamera
    {
        get
        {
            if (!mCanvasCamera)
                mCanvasCamera = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CanvasCamera");
            return mCanvasCamera;
        }
    }
    public Transform ccCanvasCameraTransform
    {
        get
        {
            if (!mCanvasCameraTransform)
                mCanvasCameraTransform = ccCanvasCamera.transform;
            return mCanvasCameraTransform;
        }
    }
    public Transform ccCanvasCamera_Transform
    {
        get
        {
            if (mCanvasCamera_Transform == null)
                mCanvasCamera_Transform = ccCanvasCamera.GetComponent<Transform>();
            return mCanvasCamera_Transform;
        }
    }
    /// <summary>
    /// The Camera component on the object found by name, cached after the first successful lookup.
    /// </summary>
    public Camera ccCanvasCamera_Camera
    {
        get
        {
            if (mCanvasCamera_Camera == null)
                mCanvasCamera_Camera = ccCanvasCamera.GetComponent<Camera>();
            return mCanvasCamera_Camera;
        }
    }
    public GameObject ccEventSystem
    {
        get
        {
            if (!mEventSystem)
                mEventSystem = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "EventSystem");
            return mEventSystem;
        }
    }
    public Transform ccEventSystemTransform
    {
        get
        {
            if (!mEventSystemTransform)
                mEventSystemTransform = ccEventSystem.transform;
            return mEventSystemTransform;
        }
    }
    public Transform ccEventSystem_Transform
    {
        get
        {
            if (mEventSystem_Transform == null)
                mEventSystem_Transform = ccEventSystem.GetComponent<Transform>();
            return mEventSystem_Transform;
        }
    }
    public EventSystem ccEventSystem_EventSystem
    {
        get
        {
            if (mEventSystem_EventSystem == null)
                mEventSystem_EventSystem = ccEventSystem.GetComponent<EventSystem>();
            return mEventSystem_EventSystem;
        }
    }
    /// <summary>
    /// Like the other component getters, this depends on ccEventSystem having been found. A missing
    /// object makes the GetComponent call fail rather than return null.
    /// </summary>
    public StandaloneInputModule ccEventSystem_StandaloneInputModule
    {
        get
        {
            if (mEventSystem_StandaloneInputModule == null)
                mEventSystem_StandaloneInputModule = ccEventSystem.GetComponent<StandaloneInputModule>();
            return mEventSystem_StandaloneInputModule;
        }
    }
#endregion
    public static void Enter(SceneMode mode)
    {
        // Stored in a static field before loading, because the new GameScene instance reads
        // sceneMode in its Awake.
        sceneMode = mode;
        LoadingScene.GotoScene("GameScene", "LoadingScene");
    }

    protected override void Awake()
    {
        base.Awake();
        // Time scale is restored first so time-scaled tweens and physics in this scene run,
        // whatever state the previous scene left it in.
        GameManager.getInstance().ResumeTimeScale();
        // Registers this instance as the active game scene and clears the car scene reference, so
        // GameManager callers reach this scene.
        GameManager.getInstance().SetGameScene(this);
        GameManager.getInstance().SetCarScene(null);

        SampleSound2D.StopAllEffect();

        // Makes the main camera render a depth texture that depth-based shaders and effects can
        // sample.
        ccMainCamera_Camera.depthTextureMode = DepthTextureMode.Depth;
        SampleSound2D.PlayBackground("1001", 1, 1);

        ccOppoEnter.SetActive(GameApplication.Instance.channel == YHApplication.Channel.android_oppo);

        car_horizontal_move = GlobalTemplate.Tem("Car_horizontal_move").value;

        // The camera's starting local position and rotation are kept in fields before anything
        // moves it.
        mInitCameraLocalPosition = ccMainCameraTransform.localPosition;
        mInitCameraLocalRotation = ccMainCameraTransform.localEulerAngles;
        
        // The localized format string receives the current level number as its {0} argument.
        ccLevelNameLabel_Text.text = string.Format(StringTemplate.Tem("@3001").text, GameManager.getInstance().CurrentLevel);
        ccLevelNumLabel_Text.text = GameManager.getInstance().CurrentLevel.ToString();

        ccdrag2PlayLabel_Text.text = StringTemplate.Tem("@3007").text;
        ccCarSceneBtnLabel_Text.text = StringTemplate.Tem("@3002").text;
        ccSigninBtnBtnLabel_Text.text = StringTemplate.Tem("@5001").text;
        ccChallengeBtnLabel_Text.text = StringTemplate.Tem("@26046").text;

        // The full-screen event layer feeds touch begin, drag and end into the scene's steering
        // handlers.
        ccFullScreenEvent_UGUIEvent.onPointerDown += OnScreenTouchBegin;
        ccFullScreenEvent_UGUIEvent.onDrag += OnScreenDrag;
        ccFullScreenEvent_UGUIEvent.onPointerUp += OnScreenTouchEnd;

        ccCarSceneBtn_CustomButton.onClick += OnCarSceneBtnClicked;
        ccSigninBtn_CustomButton.onClick += OnSigninBtnClicked;
        ccChallengeBtn_CustomButton.onClick += OnChallengeBtnClicked;
        ccHomeSettingBtn_CustomButton.onClick += OnHomeSettingBtnClicked;
        ccGameSettingBtn_CustomButton.onClick += OnGameSettingBtnClicked;
        ccOppoEnter_CustomButton.onClick += OnOppoEnterClicked;

        ccHomeSettingBtn_RectTransform.anchoredPosition = new Vector2(0, -137);
        ccGameSettingBtn_RectTransform.anchoredPosition = new Vector2(-130, -137);

        RefreshCheatingSelectLevel();

        // The trial is taken only when both the flag and the template are set. It is copied into
        // this scene and cleared on GameManager, so it applies to a single scene load.
        if ( GameManager.getInstance().TrialUse && 
            GameManager.getInstance().TrialTemplate != null )
        {
            IsUseTrialWeapon = GameManager.getInstance().TrialUse;
            mTrialWeaponTemplate = GameManager.getInstance().TrialTemplate;
            GameManager.getInstance().TrialUse = false;
            GameManager.getInstance().TrialTemplate = null;
        }
        
        RefreshCarSceneBtn();
        // Starts on the home screen: the home and top layers are visible and opaque, and the game
        // layer is hidden and fully transparent.
        ccHomeLayer.SetActive(true);
        ccHomeLayer_CanvasGroup.alpha = 1;
        
        ccTopLayer.SetActive(true);
        ccTopLayer_CanvasGroup.alpha = 1;
        
        ccGameLayer.SetActive(false);
        ccGameLayer_CanvasGroup.alpha = 0;
        
        // The progress bar starts at zero width, and the hurt overlay is red with zero alpha so
        // HostBeAttacked only has to set and fade it.
        ccGameProgress_RectTransform.sizeDelta = new Vector2(0, 30);
        cchurtEffect_Image.color = new Color(1, 0, 0, 0);

        mLevelInfoPre = GameManager.getInstance().GetLevelInfoTemplatePre();

        // Level priority: a non-empty CSLName wins and is then cleared so it is used once, then
        // the challenge level in challenge mode, then the current campaign level.
        if (CSLName != string.Empty)
        {
            mLevelInfoCur = LevelInfoTemplate.Tem(CSLName);
            CSLName = string.Empty;
        }
        else if (sceneMode == SceneMode.challenge)
            mLevelInfoCur = ChallengeManager.instance.currentLevel;
        else
            mLevelInfoCur = GameManager.getInstance().GetLevelInfoTemplateCur();

        
        // A null previous template is logged as the first level. Only the current template is used
        // to build the map.
        if (mLevelInfoPre == null)
            Debug.Log("First Level ...");
        else
            Debug.Log(string.Format("<color=#FF3535>Key:</color>{0}, <color=#009F00>Json:</color>{1}", mLevelInfoPre.key, mLevelInfoPre.JsonName));
        Debug.Log(string.Format("<color=#FF3535>Key:</color>{0}, <color=#009F00>Json:</color>{1}", mLevelInfoCur.key, mLevelInfoCur.JsonName));

        // Order matters here: the map is built from the template first, AI players are placed
        // next, the host car is added at the origin, and AI attributes are set only after the host
        // exists.
        ccMapRoot_GameWorldMap.Serialize(mLevelInfoCur, true);
        ccMapRoot_GameWorldMap.onGameCompleted += OnGameCompleted;

        {
            // The skybox material is loaded from Resources by the template's SkyBox name.
            // Resources.Load returns null when no material has that name.
            RenderSettings.skybox = Resources.Load<Material>(string.Format("Entities/Map/Skybox/{0}",mLevelInfoCur.SkyBox));
        }

        {
            Color c = ZJHelper.GetColorByString(mLevelInfoCur.FogColor);
            RenderSettings.fogColor = c;
        }

        ccMapRoot_GameWorldMap.InitPlayers(mLevelInfoCur.AIs,mLevelInfoCur.AIsDirection,mLevelInfoCur.SpecificType);

        AddCar(Vector3.zero);

        ccMapRoot_GameWorldMap.InitAIAttribute();

        GameManager.getInstance().RootParent3D = ccMapRootTransform;

        // The tutorial is shown if any one of the three tutorial states is unset. It starts scaled
        // to zero.
        ccTutorial1.SetActive(false);
        // 移动 || 加速 || 陷阱
        if ( !TutorialHelper.GetLRState() ||
             !TutorialHelper.GetTState() ||
             !TutorialHelper.GetTrapState() )
        {
            ccTutorial1.SetActive(true);
            ccTutorial1Transform.localScale = Vector3.zero;
        }

        // 初始化时，刷新Banner位置
        GameManager.getInstance().ShowBanner();
        ShowMoreGame();


        // The airdrop gift box is created under the UI root, and its clicks are routed to this
        // scene.
        mAirdropGiftbox = GameSceneAirdropGiftbox.Create(ccUIRootTransform);
        mAirdropGiftbox.onClick += OnClickAirdropGiftBox;

        // Only one startup popup is chosen. The tracking giftpack comes first when it is enabled,
        // not yet collected and has display times left. Pending challenge rewards open the
        // challenge screen. Otherwise the rate prompt may show. The giftpack hides the UI and
        // shows it again only from the reward callback.
        if ( GameApplication.Instance.appTrackingTransparencyEnable &&
             GameManager.getInstance().attGiftpackEnable &&
            !GameManager.getInstance().attGiftpackRewardsGetted &&
             GameManager.getInstance().attGiftpackDisplayTimes > 0 )
        {
            HideUIs();
            RewardBox rb = RewardBox.Create(GameManager.getInstance().attGiftpackRewardCount,
                                            ()=>
            {
                GameManager.getInstance().attGiftpackRewardsGetted = true;
                ShowUIs();
            });
            rb.doPanelClickedAction(PopupPanel.ShowAction.eFadeAndScale,true,0);
        }
        else if ( ChallengeManager.instance.state == 
                  ChallengeManager.State.rewards)
        {
            OnChallengeBtnClicked();
        }
        else
            GameManager.getInstance().OnShowRateInGame(HideUIs, ShowUIs);


        // These layers must exist before the mode branch, because InitChallengeMode hides
        // mUpgradeLayer and would fail if AddUpgradeLayer had not run.
        AddLevelMarkLayer();
        AddKillLayer();
        AddUpgradeLayer();
        RefreshCurrencyCount();
        if ( sceneMode == SceneMode.challenge )
        {
            ccKillLayer.SetActive(false);
            InitChallengeMode();
        }
        else
        {
            // The level progress background is hidden for level types "2" and "3" and shown for
            // every other type. The trial weapon is checked only outside challenge mode.
            ccLevelProgressBg.SetActive(mLevelInfoCur.LevelType != "3" &&
                                      mLevelInfoCur.LevelType != "2");
            CheckTrialWeapon();
        }

        // The guide check runs last so the challenge button is placed and laid out before a guide
        // may point at it.
        CheckGuide(GuideLayer.Type.challenge);
    }

    /// <summary>
    /// Hides the campaign-only UI and swaps the home-setting icon for the back sprite. The
    /// zero-based challenge levelIndex is shown one-based, so index 0 displays "1".
    /// </summary>
    void InitChallengeMode ()
    {
        ccLevelNameLabel.SetActive(false);
        ccHomeSettingIcon_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "store_back");
        ccHomeSettingIcon_Image.SetNativeSize();
        ccTopTop.SetActive(false);
        ccHomeMid.SetActive(false);

        mUpgradeLayer.gameObject.SetActive(false);

        ccLevelNumLabel_Text.text = string.Format("{0}", ChallengeManager.instance.levelIndex + 1);
    }

    void AddCar(Vector3 pos)
    {
        // The used car index is padded to four digits to form the host template key, so index 7
        // looks up "0007".
        int carIndex = CarIndexHelper.GetUsed(true);
        mHost = CarHost.Create(HostTemplate.Tem(string.Format("{0:D4}",carIndex)), ccMapRoot_GameWorldMap);
        mHost.transform.position = pos;
        // The follow camera targets the new host, and the host's hit event drives the red flash
        // and HP tween.
        ccFollowCamera_FollowCamera.Target = mHost.transform;

        mHost.HostBeAttacked += HostBeAttacked;
        mHost.ToStatic(0);
        mHost.DoIdleAction();
        // Runs last because it reads mHost.TopWeaponHelper, which exists only once the host has
        // been created.
        RefreshSkillBtn();
    }

    /// <summary>
    /// 初始化HP进度条
    /// 
    /// </summary>
    void InitHP ()
    {
        // Any running HP label tween is killed first so it cannot overwrite the value written
        // here. F0 rounds to a whole number, for example 87.6 becomes "88", which keeps the label
        // parseable by int.Parse in DoHPHeartAction.
        DOTween.Kill("HPLabelChange");
        ccHPLabel_Text.text = string.Format("{0:F0}",mHost.HP);
        ccHPProgress_Image.fillAmount = mHost.HP/mHost.TotalHP;
    }

    void HostBeAttacked ()
    {
        // Killing the running fade lets each hit restart the flash from full red, which then fades
        // to transparent over 0.6 seconds.
        cchurtEffect_Image.DOKill();
        cchurtEffect_Image.color = Color.red;
        cchurtEffect_Image.DOFade(0, 0.6f).SetEase(Ease.InSine);
        DoHPHeartAction();
    }

    void DoHPHeartAction ()
    {
        DOTween.Kill("HPLabelChange");
        // The animation counts from whatever integer the label currently shows, so the label must
        // only ever hold whole numbers, as written by InitHP or by this tween.
        int curnum = int.Parse(ccHPLabel_Text.text);
        // Negative HP is clamped to 0 and fractions are truncated. For example, a label of "120"
        // and HP of 87.6 counts down to 87 over 0.25 seconds.
        int tarNum = mHost.HP<0?0:(int)mHost.HP;
        DOTween.To(() => 
                               { return curnum; }, delegate(int x) 
                               {
            curnum = x;
            ccHPLabel_Text.text = curnum.ToString();
        }, tarNum, 0.25f).SetUpdate(true).SetEase(Ease.Linear).SetId("HPLabelChange");

        ccHPProgress_Image.DOKill();
        ccHPProgress_Image.DOFillAmount(mHost.HP<0?0:mHost.HP/mHost.TotalHP, 0.25f).SetEase(Ease.Linear);
    }

    private void StartProgressSkillBtn()
    {
        // Does nothing for a host with no top weapon helper. Otherwise the fill tweens from its
        // current amount to 1 over the weapon's resume time, then SkillActiveAction marks the
        // skill ready.
        if ( mHost.TopWeaponHelper )
        {
            float time = mHost.GetActivityWeaponResumeTime();

            ccSkillBtnProgress_Image.DOFillAmount(1, time).
                SetEase(Ease.Linear).
                OnComplete(SkillActiveAction);
        }
    }

    void SkillActiveAction ()
    {
        SampleSound2D.PlayEffect("9037");
        // Target display turns on at once, while the ready effects play after 0.1 seconds and
        // SkillCanUse is set only after 0.2 seconds. Touches in that window are ignored by the
        // button handlers.
        ShowSkillTarget = true;
        
        DOTween.Sequence().
            SetUpdate(true).
            AppendInterval(0.1f).
            AppendCallback(()=>
        {
            GameManager.getInstance().PlayEffects(mSkillEffectIdle);
            GameManager.getInstance().PlayEffects(mSkillEffectReady);
            ccSkillBtnProgress.SetActive(false);
        }).
            AppendInterval(0.1f).
            AppendCallback(()=>
        {
            SkillCanUse = true;
            mHost.TopWeaponHelper.HelperActive();
        });

        // The button images cross-fade: image 1 fades out and image 2 fades in, both starting 0.1
        // seconds later. These colour tweens follow time scale, while the sequence above does not.
        ccBtnImage1_Image.DOColor(new Color(1, 1, 1, 0), 0.2f).SetDelay(0.1f);
        ccBtnImage2_Image.DOColor(Color.white, 0.2f).SetDelay(0.1f);
    }

    private void StopProgressSkillBtn()
    {
        if ( mHost.TopWeaponHelper )
        {
            // Both the fill tween and the "SkillProgress" sequence are killed, so neither
            // completion callback restarts charging after the button is hidden.
            ccSkillBtnProgress_Image.DOKill();
            DOTween.Kill("SkillProgress");
            ccSkillBtn.SetActive(false);
        }
    }

    /// <summary>
    /// The instant form of SkillActiveAction: it sets the same flags, effects and image colours
    /// with no delays and forces the fill to 1.
    /// </summary>
    private void ChargeFullSkillBtn()
    {
        if ( mHost.TopWeaponHelper )
        {
            SampleSound2D.PlayEffect("9037");
            ShowSkillTarget = true;
            SkillCanUse = true;
            mHost.TopWeaponHelper.HelperActive();
            ccSkillBtnProgress_Image.fillAmount = 1;
            GameManager.getInstance().PlayEffects(mSkillEffectIdle);
            GameManager.getInstance().PlayEffects(mSkillEffectReady);
            ccBtnImage1_Image.color = new Color(1f,1f,1f,0f);
            ccBtnImage2_Image.color = Color.white;
            ccSkillBtnProgress.SetActive(false);
        }
    }

    private void RefreshSkillBtn()
    {
        // Resets the button to its uncharged state: fill 0, image 1 opaque, image 2 transparent,
        // and SkillCanUse false. Hosts without a top weapon helper simply get the button hidden.
        if ( mHost.TopWeaponHelper )
        {
            ccSkillBtn.SetActive(true);
            Image img = YHUtils.FindGameObjectByName(ccSkillBtn, "Image").GetComponent<Image>();
            img.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icons, mHost.TopWeaponHelper.mTemplate.StoreIcon);
            SkillCanUse = false;
            ccSkillBtnProgress_Image.fillAmount = 0;
            ccBtnImage1.SetActive(true);
            ccBtnImage1_Image.color = Color.white;
            ccBtnImage2.SetActive(true);
            ccBtnImage2_Image.color = new Color(1, 1, 1, 0);

            // New idle and ready effect objects are created under the button on each call and
            // stopped at once. They play only when the skill becomes ready.
            mSkillEffectIdle = YHUtils.Instantiate("Effect/ITO/UltimateSkill_idle", ccSkillBtnTransform);
            mSkillEffectReady = YHUtils.Instantiate("Effect/ITO/UltimateSkill_ready", ccSkillBtnTransform);
            GameManager.getInstance().StopEffects(mSkillEffectIdle);
            GameManager.getInstance().StopEffects(mSkillEffectReady);

        }
        else
        {
            ccSkillBtn.SetActive(false);
        }
    }

    void OnSkillBtnClicked()
    {
        if ( mHost )
        {
            // A hint type of 0 needs a nearest AI car. Without one the tip is shown and the method
            // returns with SkillCanUse still true, so the player can try again.
            if ( mHost.TopWeaponHelper.HintType == 0 &&
                 !ccMapRoot_GameWorldMap.GetNearestCarAI() )
            {
                Tips.Show(StringTemplate.Tem("@3009").text);
                return;
            }
            SkillIsEffect = true;
            SkillCanUse = false;
            GameManager.getInstance().StopEffects(mSkillEffectIdle);
            GameManager.getInstance().StopEffects(mSkillEffectReady);
            ccBtnImage1_Image.DOColor(Color.white, 0.2f).SetDelay(0);
            ccBtnImage2_Image.DOColor(new Color(1, 1, 1, 0), 0.2f).SetDelay(0);
            
            ccBtnImage1Transform.DOLocalRotate(new Vector3(0,0,360), 1.25f,RotateMode.FastBeyond360).SetEase(Ease.OutBack).SetDelay(0.0f);
            ccSkillBtnProgressTransform.DOLocalRotate(new Vector3(0, 0, 360), 1.25f, RotateMode.FastBeyond360).SetEase(Ease.OutBack).SetDelay(0.0f);
            float time = 0;
            float remainTime = 0;
            // ActivityWeaponAttack fills both values through ref. Only remainTime is used here, as
            // the length of the drain.
            mHost.ActivityWeaponAttack(ref time, ref remainTime);
            ccSkillBtnProgress.SetActive(true);
            ccSkillBtnProgress_Image.fillClockwise = false;
            // After the 1.25-second spin, the fill drains counter-clockwise from its current
            // amount to 0 over remainTime. For example, remainTime 5 empties the button at 6.25
            // seconds, and the callback then restores clockwise fill and starts recharging. The
            // "SkillProgress" id lets ClearSkillCD and StopProgressSkillBtn kill this sequence.
            DOTween.Sequence().SetId("SkillProgress").
                AppendInterval(1.25f).
                Append(ccSkillBtnProgress_Image.DOFillAmount(0, remainTime).SetEase(Ease.Linear)).
                AppendCallback(()=>
            {
                ccSkillBtnProgress_Image.fillClockwise = true;
                StartProgressSkillBtn();
                ShowSkillTarget = false;
                SkillIsEffect = false;
                mHost.TopWeaponHelper.SetHintTargets(false);
            });
        }
    }

    void OnSkillBtnTouchBegin()
    {
        // Press feedback applies only while the skill is ready. Killing tweens on the transform
        // first stops overlapping scale tweens.
        if ( mHost.TopWeaponHelper && SkillCanUse )
        {
            IsDragSkillBtn = false;
            DOTween.Kill(ccSkillBtnTransform);
            ccSkillBtnTransform.DOScale(Vector3.one * 1.05f, 0.1f).SetEase(Ease.Linear);
        }
    }

    void OnSkillBtnDrag()
    {
        if ( mHost.TopWeaponHelper && SkillCanUse )
        {
            // Any drag marks this press as not a tap and shrinks the button back.
            IsDragSkillBtn = true;
            DOTween.Kill(ccSkillBtnTransform);
            ccSkillBtnTransform.DOScale(Vector3.one, 0.1f).SetEase(Ease.Linear);
        }
    }

    void OnSkillBtnTouchEnd()
    {
        if ( mHost.TopWeaponHelper && SkillCanUse )
        {
            DOTween.Kill(ccSkillBtnTransform);
            ccSkillBtnTransform.DOScale(Vector3.one, 0.1f).SetEase(Ease.Linear);
            // The skill fires on release only when no drag happened during the press.
            if ( !IsDragSkillBtn )
                OnSkillBtnClicked();
        }
    }

    /// <summary>
    /// 检查是否有新手引导，有则加载新手引导图
    /// </summary>
    void CheckGuide (GuideLayer.Type t)
    {
        switch (t) 
        {
            case GuideLayer.Type.none: break;
            case GuideLayer.Type.challenge:
                // The challenge button appears from level 10. The guide is shown once, and its
                // state is saved before the guide is created.
                ccChallengeBtn.SetActive( GameManager.getInstance().CurrentLevel >= 10 );
                if ( !GetGuideState(t) && GameManager.getInstance().CurrentLevel >= 10 )
                {
                    SetGuideState(t);
                    GuideLayer.Create(ccUIRootTransform, ccChallengeBtn, ccChallengeBtn_CustomButton, new Vector3(-80,0));
                }
                break;
            default: break;
        }
    }

    bool GetGuideState (GuideLayer.Type t)
    {
        // The key is "guide_" plus the enum name, for example "guide_challenge". The default 0
        // means the guide has not been shown.
        string key = string.Format("guide_{0}",t.ToString());
        return PlayerPrefs.GetInt(key,0) == 1;
    }

    void SetGuideState (GuideLayer.Type t)
    {
        string key = string.Format("guide_{0}",t.ToString());
        PlayerPrefs.SetInt(key,1);
        // Saves immediately so the guide is not shown again after a crash or a forced quit.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 清除技能CD时间
    /// </summary>
    public void ClearSkillCD()
    {
        // Skipped while the weapon is firing, so an active drain sequence is never cut short.
        // Otherwise the pending fill and sequence are killed, which keeps their callbacks from
        // firing, and the button is charged at once.
        if ( mHost.TopWeaponHelper && !SkillIsEffect )
        {
            ccSkillBtnProgress_Image.DOKill();
            DOTween.Kill("SkillProgress");
            ChargeFullSkillBtn();
        }
    }

    /// <summary>
    /// 增加生命
    /// </summary>
    public void AddHealth()
    {
        // 0.3 is passed to the host as the share of its total HP to heal, and the HP display then
        // tweens to the new value.
        mHost.AddHealth(0.3f);
        // The HP display counts from the value currently shown toward the healed HP.
        DoHPHeartAction();
    }

    /// <summary>
    /// 设置试用武器
    /// </summary>
    public void SetTrialWeapon ( StoreTemplate t )
    {
        // Only the trial is handed over here. The weapon takes effect on the next GameScene Awake,
        // which consumes and clears it.
        GameManager.getInstance().TrialUse = true;
        // Both values must be set, because Awake ignores the flag when the template is null.
        GameManager.getInstance().TrialTemplate = t;
    }
}
