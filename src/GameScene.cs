/*
 * Holds cached references to the scene's GameObjects, Transforms and UI components, grouped by
 * named node, next to game-state fields for touches, camera setup, timing and the skill button.
 * The cc properties resolve a reference the first time it is read, store it in its m-prefixed
 * field and return the stored value afterwards. A lookup repeats only while the stored value is
 * null or a destroyed Unity object. ccGameScene is the root of the chain: the Transform and
 * GameScene getters come from it, and ccCanvas searches beneath it, so the Canvas getters depend
 * on that search. No call order is needed, because each getter fetches its parent reference
 * through the matching cc property rather than the raw field.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class GameScene : SceneBase
{
    /// <summary>
    /// Reference cache for the root object. Each field stays null until the matching cc property
    /// fills it. The naming is fixed per node: the GameObject goes in mX, its Transform in
    /// mXTransform, and a component of type T in mX_T.
    /// </summary>
    private UnityEngine.GameObject mGameScene;
    private UnityEngine.Transform mGameSceneTransform;
    /// <summary>
    /// Holds the same Transform as mGameSceneTransform, because a GameObject has exactly one
    /// Transform. The two are filled by separate getters, one through .transform and one through
    /// GetComponent.
    /// </summary>
    private UnityEngine.Transform mGameScene_Transform;
    /// <summary>
    /// Filled by GetComponent on the root object, so it holds the first GameScene component
    /// attached there. That is this instance when only one is attached.
    /// </summary>
    private GameScene mGameScene_GameScene;
    /// <summary>
    /// Canvas node cache, filled by a name search under the root. The RectTransform and Canvas
    /// fields below are read from whatever object that search returns.
    /// </summary>
    private UnityEngine.GameObject mCanvas;
    private UnityEngine.Transform mCanvasTransform;
    /// <summary>
    /// On a UI object the RectTransform takes the place of the Transform, so once both are filled
    /// this field and mCanvasTransform refer to the same component object.
    /// </summary>
    private UnityEngine.RectTransform mCanvas_RectTransform;
    private UnityEngine.Canvas mCanvas_Canvas;
    /// <summary>
    /// This node is referenced only through its CustomButton and CanvasGroup. Unlike the nodes that
    /// follow, it has no GameObject, Transform or RectTransform field.
    /// </summary>
    private CustomButton mCSL_Next10_CustomButton;
    private UnityEngine.CanvasGroup mCSL_Next10_CanvasGroup;
    /// <summary>
    /// From here on each UI node follows the same pattern: GameObject, Transform, RectTransform,
    /// CanvasRenderer, then whichever Text, Image, Shadow, Outline, CustomButton or CanvasGroup
    /// slots the node has.
    /// </summary>
    private UnityEngine.GameObject mCSL_Pre1;
    private UnityEngine.Transform mCSL_Pre1Transform;
    private UnityEngine.RectTransform mCSL_Pre1_RectTransform;
    private UnityEngine.CanvasRenderer mCSL_Pre1_CanvasRenderer;
    private UnityEngine.UI.Text mCSL_Pre1_Text;
    private CustomButton mCSL_Pre1_CustomButton;
    private UnityEngine.CanvasGroup mCSL_Pre1_CanvasGroup;
    private UnityEngine.GameObject mCSL_Pre10;
    private UnityEngine.Transform mCSL_Pre10Transform;
    private UnityEngine.RectTransform mCSL_Pre10_RectTransform;
    private UnityEngine.CanvasRenderer mCSL_Pre10_CanvasRenderer;
    private UnityEngine.UI.Text mCSL_Pre10_Text;
    private CustomButton mCSL_Pre10_CustomButton;
    private UnityEngine.CanvasGroup mCSL_Pre10_CanvasGroup;
    private UnityEngine.GameObject mCSL_InputField;
    private UnityEngine.Transform mCSL_InputFieldTransform;
    private UnityEngine.RectTransform mCSL_InputField_RectTransform;
    private UnityEngine.CanvasRenderer mCSL_InputField_CanvasRenderer;
    private UnityEngine.UI.Image mCSL_InputField_Image;
    private UnityEngine.UI.InputField mCSL_InputField_InputField;
    private UnityEngine.GameObject mPlaceholder;
    private UnityEngine.Transform mPlaceholderTransform;
    private UnityEngine.RectTransform mPlaceholder_RectTransform;
    private UnityEngine.CanvasRenderer mPlaceholder_CanvasRenderer;
    private UnityEngine.UI.Text mPlaceholder_Text;
    private UnityEngine.GameObject mText;
    private UnityEngine.Transform mTextTransform;
    private UnityEngine.RectTransform mText_RectTransform;
    private UnityEngine.CanvasRenderer mText_CanvasRenderer;
    private UnityEngine.UI.Text mText_Text;
    private UnityEngine.UI.Shadow mText_Shadow;
    private UnityEngine.GameObject mCSL_LoadBtn;
    private UnityEngine.Transform mCSL_LoadBtnTransform;
    private UnityEngine.RectTransform mCSL_LoadBtn_RectTransform;
    private UnityEngine.CanvasRenderer mCSL_LoadBtn_CanvasRenderer;
    private UnityEngine.UI.Image mCSL_LoadBtn_Image;
    private CustomButton mCSL_LoadBtn_CustomButton;
    private UnityEngine.CanvasGroup mCSL_LoadBtn_CanvasGroup;
    /// <summary>
    /// Container nodes such as this one, mMoreGameNode and mHomeBottom declare only GameObject,
    /// Transform and RectTransform slots.
    /// </summary>
    private UnityEngine.GameObject mHomeMid;
    private UnityEngine.Transform mHomeMidTransform;
    private UnityEngine.RectTransform mHomeMid_RectTransform;
    private UnityEngine.GameObject mCarSceneBtn;
    private UnityEngine.Transform mCarSceneBtnTransform;
    private UnityEngine.RectTransform mCarSceneBtn_RectTransform;
    private UnityEngine.CanvasRenderer mCarSceneBtn_CanvasRenderer;
    private UnityEngine.UI.Image mCarSceneBtn_Image;
    private CustomButton mCarSceneBtn_CustomButton;
    private UnityEngine.CanvasGroup mCarSceneBtn_CanvasGroup;
    private UnityEngine.GameObject mCarSceneBtnLabel;
    private UnityEngine.Transform mCarSceneBtnLabelTransform;
    private UnityEngine.RectTransform mCarSceneBtnLabel_RectTransform;
    private UnityEngine.CanvasRenderer mCarSceneBtnLabel_CanvasRenderer;
    private UnityEngine.UI.Text mCarSceneBtnLabel_Text;
    private UnityEngine.UI.Shadow mCarSceneBtnLabel_Shadow;
    private UnityEngine.GameObject mSigninBtn;
    private UnityEngine.Transform mSigninBtnTransform;
    private UnityEngine.RectTransform mSigninBtn_RectTransform;
    private UnityEngine.CanvasRenderer mSigninBtn_CanvasRenderer;
    private UnityEngine.UI.Image mSigninBtn_Image;
    private CustomButton mSigninBtn_CustomButton;
    private UnityEngine.CanvasGroup mSigninBtn_CanvasGroup;
    private UnityEngine.GameObject mSigninBtnBtnLabel;
    private UnityEngine.Transform mSigninBtnBtnLabelTransform;
    private UnityEngine.RectTransform mSigninBtnBtnLabel_RectTransform;
    private UnityEngine.CanvasRenderer mSigninBtnBtnLabel_CanvasRenderer;
    private UnityEngine.UI.Text mSigninBtnBtnLabel_Text;
    private UnityEngine.UI.Shadow mSigninBtnBtnLabel_Shadow;
    private UnityEngine.GameObject mChallengeBtn;
    private UnityEngine.Transform mChallengeBtnTransform;
    private UnityEngine.RectTransform mChallengeBtn_RectTransform;
    private UnityEngine.CanvasRenderer mChallengeBtn_CanvasRenderer;
    private UnityEngine.UI.Image mChallengeBtn_Image;
    private CustomButton mChallengeBtn_CustomButton;
    private UnityEngine.CanvasGroup mChallengeBtn_CanvasGroup;
    private UnityEngine.GameObject mChallengeBtnLabel;
    private UnityEngine.Transform mChallengeBtnLabelTransform;
    private UnityEngine.RectTransform mChallengeBtnLabel_RectTransform;
    private UnityEngine.CanvasRenderer mChallengeBtnLabel_CanvasRenderer;
    private UnityEngine.UI.Text mChallengeBtnLabel_Text;
    private UnityEngine.UI.Shadow mChallengeBtnLabel_Shadow;
    private UnityEngine.GameObject mOppoEnter;
    private UnityEngine.Transform mOppoEnterTransform;
    private UnityEngine.RectTransform mOppoEnter_RectTransform;
    private UnityEngine.CanvasRenderer mOppoEnter_CanvasRenderer;
    private UnityEngine.UI.Image mOppoEnter_Image;
    private CustomButton mOppoEnter_CustomButton;
    private UnityEngine.CanvasGroup mOppoEnter_CanvasGroup;
    private UnityEngine.GameObject mMoreGameNode;
    private UnityEngine.Transform mMoreGameNodeTransform;
    private UnityEngine.RectTransform mMoreGameNode_RectTransform;
    private UnityEngine.GameObject mHomeBottom;
    private UnityEngine.Transform mHomeBottomTransform;
    private UnityEngine.RectTransform mHomeBottom_RectTransform;
    /// <summary>
    /// Layer nodes such as this one, mPopLayer and mTopLayer carry a CanvasGroup slot beside their
    /// RectTransform.
    /// </summary>
    private UnityEngine.GameObject mGameLayer;
    private UnityEngine.Transform mGameLayerTransform;
    private UnityEngine.RectTransform mGameLayer_RectTransform;
    private UnityEngine.CanvasGroup mGameLayer_CanvasGroup;
    private UnityEngine.GameObject mGameTop;
    private UnityEngine.Transform mGameTopTransform;
    private UnityEngine.RectTransform mGameTop_RectTransform;
    private UnityEngine.CanvasRenderer mGameTop_CanvasRenderer;
    private UnityEngine.UI.Image mGameTop_Image;
    private UnityEngine.GameObject mMid;
    private UnityEngine.Transform mMidTransform;
    private UnityEngine.RectTransform mMid_RectTransform;
    private UnityEngine.GameObject mLevelHead;
    private UnityEngine.Transform mLevelHeadTransform;
    private UnityEngine.RectTransform mLevelHead_RectTransform;
    private UnityEngine.UI.VerticalLayoutGroup mLevelHead_VerticalLayoutGroup;
    private UnityEngine.GameObject mLevelProgressBg;
    private UnityEngine.Transform mLevelProgressBgTransform;
    private UnityEngine.RectTransform mLevelProgressBg_RectTransform;
    private UnityEngine.CanvasRenderer mLevelProgressBg_CanvasRenderer;
    private UnityEngine.UI.Image mLevelProgressBg_Image;
    private UnityEngine.GameObject mGameProgress;
    private UnityEngine.Transform mGameProgressTransform;
    private UnityEngine.RectTransform mGameProgress_RectTransform;
    private UnityEngine.CanvasRenderer mGameProgress_CanvasRenderer;
    private UnityEngine.UI.Image mGameProgress_Image;
    private UnityEngine.GameObject mStartBase;
    private UnityEngine.Transform mStartBaseTransform;
    private UnityEngine.RectTransform mStartBase_RectTransform;
    private UnityEngine.CanvasRenderer mStartBase_CanvasRenderer;
    private UnityEngine.UI.Image mStartBase_Image;
    private UnityEngine.GameObject mLevelNumLabel;
    private UnityEngine.Transform mLevelNumLabelTransform;
    private UnityEngine.RectTransform mLevelNumLabel_RectTransform;
    private UnityEngine.CanvasRenderer mLevelNumLabel_CanvasRenderer;
    private UnityEngine.UI.Text mLevelNumLabel_Text;
    private UnityEngine.UI.Outline mLevelNumLabel_Outline;
    private UnityEngine.UI.Shadow mLevelNumLabel_Shadow;
    private UnityEngine.GameObject mFinBase;
    private UnityEngine.Transform mFinBaseTransform;
    private UnityEngine.RectTransform mFinBase_RectTransform;
    private UnityEngine.CanvasRenderer mFinBase_CanvasRenderer;
    private UnityEngine.UI.Image mFinBase_Image;
    private UnityEngine.GameObject mKillLayer;
    private UnityEngine.Transform mKillLayerTransform;
    private UnityEngine.RectTransform mKillLayer_RectTransform;
    private UnityEngine.GameObject mTutorial1;
    private UnityEngine.Transform mTutorial1Transform;
    private UnityEngine.RectTransform mTutorial1_RectTransform;
    private UnityEngine.CanvasRenderer mTutorial1_CanvasRenderer;
    private UnityEngine.UI.Image mTutorial1_Image;
    private UnityEngine.GameObject mTutorial1Label;
    private UnityEngine.Transform mTutorial1LabelTransform;
    private UnityEngine.RectTransform mTutorial1Label_RectTransform;
    private UnityEngine.CanvasRenderer mTutorial1Label_CanvasRenderer;
    private UnityEngine.UI.Text mTutorial1Label_Text;
    private UnityEngine.GameObject mTutorial1lLight;
    private UnityEngine.Transform mTutorial1lLightTransform;
    private UnityEngine.RectTransform mTutorial1lLight_RectTransform;
    private UnityEngine.CanvasRenderer mTutorial1lLight_CanvasRenderer;
    private UnityEngine.UI.Image mTutorial1lLight_Image;
    private UnityEngine.GameObject mHPBase;
    private UnityEngine.Transform mHPBaseTransform;
    private UnityEngine.RectTransform mHPBase_RectTransform;
    private UnityEngine.CanvasRenderer mHPBase_CanvasRenderer;
    private UnityEngine.UI.Image mHPBase_Image;
    private UnityEngine.GameObject mHPProgress;
    private UnityEngine.Transform mHPProgressTransform;
    private UnityEngine.RectTransform mHPProgress_RectTransform;
    private UnityEngine.CanvasRenderer mHPProgress_CanvasRenderer;
    private UnityEngine.UI.Image mHPProgress_Image;
    private UnityEngine.GameObject mHPLabel;
    private UnityEngine.Transform mHPLabelTransform;
    private UnityEngine.RectTransform mHPLabel_RectTransform;
    private UnityEngine.CanvasRenderer mHPLabel_CanvasRenderer;
    private UnityEngine.UI.Text mHPLabel_Text;
    private UnityEngine.UI.Outline mHPLabel_Outline;
    private UnityEngine.UI.Shadow mHPLabel_Shadow;
    private UnityEngine.GameObject mGameBottom;
    private UnityEngine.Transform mGameBottomTransform;
    private UnityEngine.RectTransform mGameBottom_RectTransform;
    private UnityEngine.GameObject mSkillBtn;
    private UnityEngine.Transform mSkillBtnTransform;
    private UnityEngine.RectTransform mSkillBtn_RectTransform;
    private UnityEngine.CanvasRenderer mSkillBtn_CanvasRenderer;
    private UnityEngine.UI.Image mSkillBtn_Image;
    private UnityEngine.GameObject mBtnImage1;
    private UnityEngine.Transform mBtnImage1Transform;
    private UnityEngine.RectTransform mBtnImage1_RectTransform;
    private UnityEngine.CanvasRenderer mBtnImage1_CanvasRenderer;
    private UnityEngine.UI.Image mBtnImage1_Image;
    private UnityEngine.GameObject mSkillBtnProgress;
    private UnityEngine.Transform mSkillBtnProgressTransform;
    private UnityEngine.RectTransform mSkillBtnProgress_RectTransform;
    private UnityEngine.CanvasRenderer mSkillBtnProgress_CanvasRenderer;
    private UnityEngine.UI.Image mSkillBtnProgress_Image;
    private UnityEngine.GameObject mBtnImage2;
    private UnityEngine.Transform mBtnImage2Transform;
    private UnityEngine.RectTransform mBtnImage2_RectTransform;
    private UnityEngine.CanvasRenderer mBtnImage2_CanvasRenderer;
    private UnityEngine.UI.Image mBtnImage2_Image;
    private UnityEngine.GameObject mStateLabel;
    private UnityEngine.Transform mStateLabelTransform;
    private UnityEngine.RectTransform mStateLabel_RectTransform;
    private UnityEngine.CanvasRenderer mStateLabel_CanvasRenderer;
    private UnityEngine.UI.Image mStateLabel_Image;
    private UnityEngine.GameObject mhurtEffect;
    private UnityEngine.Transform mhurtEffectTransform;
    private UnityEngine.RectTransform mhurtEffect_RectTransform;
    private UnityEngine.CanvasRenderer mhurtEffect_CanvasRenderer;
    private UnityEngine.UI.Image mhurtEffect_Image;
    private UnityEngine.GameObject mcombKill;
    private UnityEngine.Transform mcombKillTransform;
    private UnityEngine.RectTransform mcombKill_RectTransform;
    private UnityEngine.CanvasRenderer mcombKill_CanvasRenderer;
    private UnityEngine.UI.Image mcombKill_Image;
    private UnityEngine.GameObject mcombKillCount;
    private UnityEngine.Transform mcombKillCountTransform;
    private UnityEngine.RectTransform mcombKillCount_RectTransform;
    private UnityEngine.CanvasRenderer mcombKillCount_CanvasRenderer;
    private UnityEngine.UI.Image mcombKillCount_Image;
    private UnityEngine.GameObject mPopLayer;
    private UnityEngine.Transform mPopLayerTransform;
    private UnityEngine.RectTransform mPopLayer_RectTransform;
    private UnityEngine.CanvasGroup mPopLayer_CanvasGroup;
    private UnityEngine.GameObject mTopLayer;
    private UnityEngine.Transform mTopLayerTransform;
    private UnityEngine.RectTransform mTopLayer_RectTransform;
    private UnityEngine.CanvasGroup mTopLayer_CanvasGroup;
    private UnityEngine.GameObject mTopTop;
    private UnityEngine.Transform mTopTopTransform;
    private UnityEngine.RectTransform mTopTop_RectTransform;
    private UnityEngine.CanvasRenderer mTopTop_CanvasRenderer;
    private UnityEngine.UI.Image mTopTop_Image;
    private UnityEngine.GameObject mCashBg;
    private UnityEngine.Transform mCashBgTransform;
    private UnityEngine.RectTransform mCashBg_RectTransform;
    private UnityEngine.CanvasRenderer mCashBg_CanvasRenderer;
    private UnityEngine.UI.Image mCashBg_Image;
    private UnityEngine.GameObject mCashLabel;
    private UnityEngine.Transform mCashLabelTransform;
    private UnityEngine.RectTransform mCashLabel_RectTransform;
    private UnityEngine.CanvasRenderer mCashLabel_CanvasRenderer;
    private UnityEngine.UI.Text mCashLabel_Text;
    private UnityEngine.GameObject mDiamondBg;
    private UnityEngine.Transform mDiamondBgTransform;
    private UnityEngine.RectTransform mDiamondBg_RectTransform;
    private UnityEngine.CanvasRenderer mDiamondBg_CanvasRenderer;
    private UnityEngine.UI.Image mDiamondBg_Image;
    private UnityEngine.GameObject mDiamondLabel;
    private UnityEngine.Transform mDiamondLabelTransform;
    private UnityEngine.RectTransform mDiamondLabel_RectTransform;
    private UnityEngine.CanvasRenderer mDiamondLabel_CanvasRenderer;
    private UnityEngine.UI.Text mDiamondLabel_Text;
    private UnityEngine.GameObject mFlagBg;
    private UnityEngine.Transform mFlagBgTransform;
    private UnityEngine.RectTransform mFlagBg_RectTransform;
    private UnityEngine.CanvasRenderer mFlagBg_CanvasRenderer;
    private UnityEngine.UI.Image mFlagBg_Image;
    private UnityEngine.GameObject mFlagLabel;
    private UnityEngine.Transform mFlagLabelTransform;
    private UnityEngine.RectTransform mFlagLabel_RectTransform;
    private UnityEngine.CanvasRenderer mFlagLabel_CanvasRenderer;
    private UnityEngine.UI.Text mFlagLabel_Text;
    private UnityEngine.GameObject mVelocityLabel;
    private UnityEngine.Transform mVelocityLabelTransform;
    private UnityEngine.RectTransform mVelocityLabel_RectTransform;
    private UnityEngine.CanvasRenderer mVelocityLabel_CanvasRenderer;
    private UnityEngine.UI.Text mVelocityLabel_Text;
    /// <summary>
    /// 3D nodes from here on carry a plain Transform rather than a RectTransform, so
    /// mArt3DTransform and mArt3D_Transform refer to the same component once filled.
    /// </summary>
    private UnityEngine.GameObject mArt3D;
    private UnityEngine.Transform mArt3DTransform;
    private UnityEngine.Transform mArt3D_Transform;
    private UnityEngine.GameObject mFollowCamera;
    private UnityEngine.Transform mFollowCameraTransform;
    private UnityEngine.Transform mFollowCamera_Transform;
    private FollowCamera mFollowCamera_FollowCamera;
    private UnityEngine.GameObject mBreathCamera;
    private UnityEngine.Transform mBreathCameraTransform;
    private UnityEngine.Transform mBreathCamera_Transform;
    private DG.Tweening.DOTweenAnimation mBreathCamera_DOTweenAnimation;
    private UnityEngine.GameObject mShakeCamera;
    private UnityEngine.Transform mShakeCameraTransform;
    private UnityEngine.Transform mShakeCamera_Transform;
    private UnityEngine.GameObject mMainCamera;
    private UnityEngine.Transform mMainCameraTransform;
    private UnityEngine.Transform mMainCamera_Transform;
    private UnityEngine.Camera mMainCamera_Camera;
    private UnityEngine.GameObject mMapRoot;
    private UnityEngine.Transform mMapRootTransform;
    private UnityEngine.Transform mMapRoot_Transform;
    private GameWorldMap mMapRoot_GameWorldMap;
    private UnityEngine.GameObject mCommonCollider;
    private UnityEngine.Transform mCommonColliderTransform;
    private UnityEngine.Transform mCommonCollider_Transform;
    /// <summary>
    /// The road and the four boundary nodes each keep a BoxCollider slot beside their Transform.
    /// </summary>
    private UnityEngine.GameObject mroad;
    private UnityEngine.Transform mroadTransform;
    private UnityEngine.Transform mroad_Transform;
    private UnityEngine.BoxCollider mroad_BoxCollider;
    private UnityEngine.GameObject mlboundary;
    private UnityEngine.Transform mlboundaryTransform;
    private UnityEngine.Transform mlboundary_Transform;
    private UnityEngine.BoxCollider mlboundary_BoxCollider;
    private UnityEngine.GameObject mrboundary;
    private UnityEngine.Transform mrboundaryTransform;
    private UnityEngine.Transform mrboundary_Transform;
    private UnityEngine.BoxCollider mrboundary_BoxCollider;
    private UnityEngine.GameObject mlboundary1;
    private UnityEngine.Transform mlboundary1Transform;
    private UnityEngine.Transform mlboundary1_Transform;
    private UnityEngine.BoxCollider mlboundary1_BoxCollider;
    private UnityEngine.GameObject mrboundary1;
    private UnityEngine.Transform mrboundary1Transform;
    private UnityEngine.Transform mrboundary1_Transform;
    private UnityEngine.BoxCollider mrboundary1_BoxCollider;
    /// <summary>
    /// Second Camera slot in this class, beside the one under mMainCamera.
    /// </summary>
    private UnityEngine.GameObject mCanvasCamera;
    private UnityEngine.Transform mCanvasCameraTransform;
    private UnityEngine.Transform mCanvasCamera_Transform;
    private UnityEngine.Camera mCanvasCamera_Camera;
    private UnityEngine.GameObject mEventSystem;
    private UnityEngine.Transform mEventSystemTransform;
    private UnityEngine.Transform mEventSystem_Transform;
    /// <summary>
    /// Slots for the EventSystem and its StandaloneInputModule, the Unity components that route
    /// pointer and keyboard input to UI elements.
    /// </summary>
    private UnityEngine.EventSystems.EventSystem mEventSystem_EventSystem;
    private UnityEngine.EventSystems.StandaloneInputModule mEventSystem_StandaloneInputModule;
    /// <summary>
    /// Static, so every GameScene instance shares one value. Destroying a GameScene and creating
    /// another does not reset it; it keeps its last assignment until code changes it or the script
    /// domain reloads.
    /// </summary>
    public static SceneMode sceneMode;
    private CarHost mHost;
    private LevelInfoTemplate mLevelInfoPre;
    private LevelInfoTemplate mLevelInfoCur;
    private KillLayer m_KillLayer;
    /// <summary>
    /// Both points start at Vector2.zero, which in Unity screen coordinates is the bottom-left
    /// corner. Until a touch position is stored they read as that point.
    /// </summary>
    private Vector2 mLastTouchScreenPoint = Vector2.zero;
    private Vector2 mBeginTouchScreenPoint = Vector2.zero;
    /// <summary>
    /// A field initializer, so each GameScene instance starts with 5 here before any of its own
    /// methods run.
    /// </summary>
    private float car_horizontal_move = 5f;
    private bool CameraSpeedFix;
    /// <summary>
    /// Both camera vectors start at Vector3.zero. The rotation is held as a Vector3, not a
    /// Quaternion.
    /// </summary>
    private Vector3 mInitCameraLocalPosition = Vector3.zero;
    private Vector3 mInitCameraLocalRotation = Vector3.zero;
    /// <summary>
    /// Bool fields without initializers, this one and the flags below, start false in every new
    /// instance.
    /// </summary>
    private bool mIsPlayingGame;
    private bool mIsStandForReborn;
    private UnityEngine.ParticleSystem mAccEffect;
    private UpgradeLayer mUpgradeLayer;
    private UnityEngine.GameObject mSkillEffectIdle;
    private UnityEngine.GameObject mSkillEffectReady;
    /// <summary>
    /// Floats without initializers, this one and tempGameTime, start at 0.
    /// </summary>
    private float TimeScaleWhenPause;
    private float tempGameTime;
    private bool SkillCanUse;
    private bool IsDragSkillBtn;
    private bool ShowSkillTarget;
    private bool SkillIsEffect;
    private bool IsUseTrialWeapon;
    /// <summary>
    /// Reference fields such as this template and the panels below start null until assigned.
    /// </summary>
    private StoreTemplate mTrialWeaponTemplate;
    private GameSceneAirdropGiftbox mAirdropGiftbox;
    private UrgentTaskPanel mUrgentTaskPanel;

    /// <summary>
    /// Returns the GameObject this component is attached to and caches it on the first read.
    /// </summary>
    public UnityEngine.GameObject ccGameScene
    {
        get
        {
            // The ! test uses UnityEngine.Object's bool conversion, which is false both for null
            // and for a destroyed object. A destroyed cached value is therefore replaced rather
            // than returned.
            if (!mGameScene)
            {
                mGameScene = this.gameObject;
            }
            return mGameScene;
        }
    }

    /// <summary>
    /// Reads through ccGameScene rather than mGameScene, so it works even if ccGameScene has never
    /// been read.
    /// </summary>
    public UnityEngine.Transform ccGameSceneTransform
    {
        get
        {
            // Same destroyed-or-null test as ccGameScene. A cached Transform that Unity has
            // destroyed is fetched again instead of being handed out.
            if (!mGameSceneTransform)
            {
                mGameSceneTransform = ccGameScene.transform;
            }
            return mGameSceneTransform;
        }
    }

    /// <summary>
    /// Reaches the same Transform as ccGameSceneTransform, but through
    /// GetComponent&lt;Transform&gt; instead of the .transform shortcut.
    /// </summary>
    public UnityEngine.Transform ccGameScene_Transform
    {
        get
        {
            // On a UnityEngine.Object type, == null uses Unity's overloaded equality, which also
            // counts a destroyed component as null. This check therefore behaves like the ! test
            // in the getters above.
            if (mGameScene_Transform == null)
            {
                mGameScene_Transform = ccGameScene.GetComponent<UnityEngine.Transform>();
            }
            return mGameScene_Transform;
        }
    }

    /// <summary>
    /// Returns the GameScene component found on the root object and caches it.
    /// </summary>
    public GameScene ccGameScene_GameScene
    {
        get
        {
            if (mGameScene_GameScene == null)
            {
                // GetComponent searches the object returned by ccGameScene, the one this component
                // sits on, and returns the first GameScene there.
                mGameScene_GameScene = ccGameScene.GetComponent<GameScene>();
            }
            return mGameScene_GameScene;
        }
    }

    /// <summary>
    /// Finds the Canvas node under the root on the first read. While the result is null or
    /// destroyed, every later read runs the search again instead of using a cached value.
    /// </summary>
    public UnityEngine.GameObject ccCanvas
    {
        get
        {
            if (!mCanvas)
            {
                // The literal "Canvas" is passed to YHUtils.FindGameObjectByNameInAllChildren
                // together with the root. Every Canvas getter below depends on the object this
                // call returns.
                mCanvas = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "Canvas");
            }
            return mCanvas;
        }
    }

    /// <summary>
    /// Uses ccCanvas directly with no null check. If ccCanvas yields null, reading .transform here
    /// throws instead of returning null.
    /// </summary>
    public UnityEngine.Transform ccCanvasTransform
    {
        get
        {
            if (!mCanvasTransform)
            {
                // After the first successful read, the cached Transform is returned without
                // touching ccCanvas again, as long as it is not destroyed.
                mCanvasTransform = ccCanvas.transform;
            }
            return mCanvasTransform;
        }
    }

    /// <summary>
    /// For the Canvas node this is the same component object as ccCanvasTransform, but typed as
    /// RectTransform so the caller gets anchors and size without a cast.
    /// </summary>
    public UnityEngine.RectTransform ccCanvas_RectTransform
    {
        get
        {
            if (mCanvas_RectTransform == null)
            {
                // GetComponent returns null when the node has no RectTransform. The cache then
                // stays empty and the lookup repeats on every read.
                mCanvas_RectTransform = ccCanvas.GetComponent<UnityEngine.RectTransform>();
            }
            return mCanvas_RectTransform;
        }
    }

    /// <summary>
    /// Returns the Canvas component on the node found by ccCanvas, cached after the first read that
    /// finds one.
    /// </summary>
    public UnityEngine.Canvas ccCanvas_Canvas
    {
        get
        {
            if (mCanvas_Canvas == null)
            {
                // As with the other component getters, a null result is never kept as a hit, so
                // each read repeats GetComponent until a Canvas is present. Like
                // ccCanvasTransform, it throws if ccCanvas is null.
                mCanvas_Canvas = ccCanvas.GetComponent<UnityEngine.Canvas>();
            }
            return mCanvas_Canvas;
        }
    }
}
