/*
 * Gives GameScene lazy, cached access to named objects of its home screen and in-game HUD. Each
 * GameObject accessor searches every descendant of the scene's gameObject for an exact name on
 * first read. Each component or Transform accessor reads its GameObject accessor and then takes
 * the component, so one read resolves both levels. Once found, an object is returned from its
 * field until Unity reports it destroyed; the next read then searches again. A child renamed in
 * the scene must get the same new string here.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameScene : SceneBase
{
    // The accessors of the objects from CSL_Next10 to SkillBtnProgress; their backing fields are declared
    // in GameScene.cs.
    #region ccCSL_Next10
    public CustomButton ccCSL_Next10_CustomButton
    {
        // ccCSL_Next10 resolves the GameObject first when it is not cached yet, so this read may
        // cost a hierarchy search.
        get
        {
            if(mCSL_Next10_CustomButton == null)
            {
                mCSL_Next10_CustomButton = ccCSL_Next10.GetComponent<CustomButton>();
            }
            return mCSL_Next10_CustomButton;
        }
    }

    #endregion
    #region ccCSL_Pre1
    public GameObject ccCSL_Pre1
    {
        get
        {
            // !mCSL_Pre1 uses UnityEngine.Object's bool conversion, which is true both for null
            // and for a destroyed object, so a destroyed child is searched for again.
            if( !mCSL_Pre1 )
            {
                mCSL_Pre1 = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CSL_Pre1");
            }
            return mCSL_Pre1;
        }
    }

    public CustomButton ccCSL_Pre1_CustomButton
    {
        get
        {
            // The == null test on a component is Unity's overloaded equality as well, so it also
            // treats a destroyed CustomButton as missing.
            if(mCSL_Pre1_CustomButton == null)
            {
                mCSL_Pre1_CustomButton = ccCSL_Pre1.GetComponent<CustomButton>();
            }
            return mCSL_Pre1_CustomButton;
        }
    }

    #endregion
    #region ccCSL_Pre10
    public GameObject ccCSL_Pre10
    {
        get
        {
            if( !mCSL_Pre10 )
            {
                // The search string must match the child's name exactly; CSL_Pre10 and CSL_Pre1
                // are separate names with separate cached fields.
                mCSL_Pre10 = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CSL_Pre10");
            }
            return mCSL_Pre10;
        }
    }

    public CustomButton ccCSL_Pre10_CustomButton
    {
        get
        {
            if(mCSL_Pre10_CustomButton == null)
            {
                // If CSL_Pre10 has no CustomButton, GetComponent yields null, the field stays
                // null, and each later read calls GetComponent again.
                mCSL_Pre10_CustomButton = ccCSL_Pre10.GetComponent<CustomButton>();
            }
            return mCSL_Pre10_CustomButton;
        }
    }

    #endregion
    #region ccCSL_InputField
    public GameObject ccCSL_InputField
    {
        get
        {
            if( !mCSL_InputField )
            {
                mCSL_InputField = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CSL_InputField");
            }
            return mCSL_InputField;
        }
    }

    /// <summary>
    /// The cached InputField is the live UnityEngine.UI component, so reading its text always gives
    /// the current contents.
    /// </summary>
    public InputField ccCSL_InputField_InputField
    {
        get
        {
            if(mCSL_InputField_InputField == null)
            {
                mCSL_InputField_InputField = ccCSL_InputField.GetComponent<InputField>();
            }
            return mCSL_InputField_InputField;
        }
    }

    #endregion
    #region ccCSL_LoadBtn
    public GameObject ccCSL_LoadBtn
    {
        get
        {
            if( !mCSL_LoadBtn )
            {
                mCSL_LoadBtn = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CSL_LoadBtn");
            }
            return mCSL_LoadBtn;
        }
    }

    /// <summary>
    /// Subscribing to onClick through this accessor adds to a delegate on the one cached component,
    /// so every subscriber stays attached until removed.
    /// </summary>
    public CustomButton ccCSL_LoadBtn_CustomButton
    {
        get
        {
            if(mCSL_LoadBtn_CustomButton == null)
            {
                mCSL_LoadBtn_CustomButton = ccCSL_LoadBtn.GetComponent<CustomButton>();
            }
            return mCSL_LoadBtn_CustomButton;
        }
    }

    #endregion
    #region ccHomeMid
    /// <summary>
    /// HomeMid has only the GameObject accessor; a component or its Transform must be taken from
    /// the returned object.
    /// </summary>
    public GameObject ccHomeMid
    {
        get
        {
            if( !mHomeMid )
            {
                mHomeMid = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HomeMid");
            }
            return mHomeMid;
        }
    }

    #endregion
    #region ccCarSceneBtn
    public GameObject ccCarSceneBtn
    {
        get
        {
            if( !mCarSceneBtn )
            {
                mCarSceneBtn = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CarSceneBtn");
            }
            return mCarSceneBtn;
        }
    }

    public CustomButton ccCarSceneBtn_CustomButton
    {
        get
        {
            if(mCarSceneBtn_CustomButton == null)
            {
                mCarSceneBtn_CustomButton = ccCarSceneBtn.GetComponent<CustomButton>();
            }
            return mCarSceneBtn_CustomButton;
        }
    }

    #endregion
    #region ccCarSceneBtnLabel
    public GameObject ccCarSceneBtnLabel
    {
        get
        {
            if( !mCarSceneBtnLabel )
            {
                mCarSceneBtnLabel = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CarSceneBtnLabel");
            }
            return mCarSceneBtnLabel;
        }
    }

    /// <summary>
    /// The Text is found on the object named CarSceneBtnLabel, looked up separately from
    /// CarSceneBtn, so the two caches are independent.
    /// </summary>
    public Text ccCarSceneBtnLabel_Text
    {
        get
        {
            if(mCarSceneBtnLabel_Text == null)
            {
                mCarSceneBtnLabel_Text = ccCarSceneBtnLabel.GetComponent<Text>();
            }
            return mCarSceneBtnLabel_Text;
        }
    }

    #endregion
    #region ccSigninBtn
    public GameObject ccSigninBtn
    {
        get
        {
            if( !mSigninBtn )
            {
                mSigninBtn = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "SigninBtn");
            }
            return mSigninBtn;
        }
    }

    public CustomButton ccSigninBtn_CustomButton
    {
        get
        {
            if(mSigninBtn_CustomButton == null)
            {
                mSigninBtn_CustomButton = ccSigninBtn.GetComponent<CustomButton>();
            }
            return mSigninBtn_CustomButton;
        }
    }

    #endregion
    #region ccSigninBtnBtnLabel
    /// <summary>
    /// The search key "SigninBtnBtnLabel" must equal the child's name character for character.
    /// </summary>
    public GameObject ccSigninBtnBtnLabel
    {
        get
        {
            if( !mSigninBtnBtnLabel )
            {
                mSigninBtnBtnLabel = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "SigninBtnBtnLabel");
            }
            return mSigninBtnBtnLabel;
        }
    }

    public Text ccSigninBtnBtnLabel_Text
    {
        get
        {
            if(mSigninBtnBtnLabel_Text == null)
            {
                mSigninBtnBtnLabel_Text = ccSigninBtnBtnLabel.GetComponent<Text>();
            }
            return mSigninBtnBtnLabel_Text;
        }
    }

    #endregion
    #region ccChallengeBtn
    public GameObject ccChallengeBtn
    {
        get
        {
            if( !mChallengeBtn )
            {
                mChallengeBtn = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "ChallengeBtn");
            }
            return mChallengeBtn;
        }
    }

    public CustomButton ccChallengeBtn_CustomButton
    {
        get
        {
            // A component already cached is returned without touching ccChallengeBtn, so after the
            // first read no search happens.
            if(mChallengeBtn_CustomButton == null)
            {
                mChallengeBtn_CustomButton = ccChallengeBtn.GetComponent<CustomButton>();
            }
            return mChallengeBtn_CustomButton;
        }
    }

    #endregion
    #region ccChallengeBtnLabel
    public GameObject ccChallengeBtnLabel
    {
        get
        {
            if( !mChallengeBtnLabel )
            {
                mChallengeBtnLabel = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "ChallengeBtnLabel");
            }
            return mChallengeBtnLabel;
        }
    }

    public Text ccChallengeBtnLabel_Text
    {
        get
        {
            if(mChallengeBtnLabel_Text == null)
            {
                mChallengeBtnLabel_Text = ccChallengeBtnLabel.GetComponent<Text>();
            }
            return mChallengeBtnLabel_Text;
        }
    }

    #endregion
    #region ccOppoEnter
    public GameObject ccOppoEnter
    {
        get
        {
            if( !mOppoEnter )
            {
                mOppoEnter = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "OppoEnter");
            }
            return mOppoEnter;
        }
    }

    public CustomButton ccOppoEnter_CustomButton
    {
        get
        {
            // OppoEnter's button and object are cached in two fields; the button read also fills
            // the object field when it is empty.
            if(mOppoEnter_CustomButton == null)
            {
                mOppoEnter_CustomButton = ccOppoEnter.GetComponent<CustomButton>();
            }
            return mOppoEnter_CustomButton;
        }
    }

    #endregion
    #region ccMoreGameNode
    public GameObject ccMoreGameNode
    {
        get
        {
            if( !mMoreGameNode )
            {
                mMoreGameNode = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "MoreGameNode");
            }
            return mMoreGameNode;
        }
    }

    /// <summary>
    /// The Transform found on first read is kept until Unity reports it destroyed.
    /// </summary>
    public Transform ccMoreGameNodeTransform
    {
        get
        {
            // !mMoreGameNodeTransform uses the same Unity bool conversion, so a destroyed node
            // makes ccMoreGameNode be read, and if needed searched, again.
            if(!mMoreGameNodeTransform )
            {
                mMoreGameNodeTransform = ccMoreGameNode.transform;
            }
            return mMoreGameNodeTransform;
        }
    }

    #endregion
    #region ccHomeBottom
    public GameObject ccHomeBottom
    {
        get
        {
            if( !mHomeBottom )
            {
                mHomeBottom = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HomeBottom");
            }
            return mHomeBottom;
        }
    }

    /// <summary>
    /// HomeBottom's Transform is taken from ccHomeBottom, so a first read here also fills
    /// mHomeBottom.
    /// </summary>
    public Transform ccHomeBottomTransform
    {
        get
        {
            if(!mHomeBottomTransform )
            {
                mHomeBottomTransform = ccHomeBottom.transform;
            }
            return mHomeBottomTransform;
        }
    }

    #endregion
    #region ccGameLayer
    public GameObject ccGameLayer
    {
        get
        {
            if( !mGameLayer )
            {
                mGameLayer = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "GameLayer");
            }
            return mGameLayer;
        }
    }

    /// <summary>
    /// GameLayer has four accessors; the Transform, RectTransform and CanvasGroup all go through
    /// ccGameLayer, so GameLayer is searched at most once while it lives.
    /// </summary>
    public Transform ccGameLayerTransform
    {
        get
        {
            if(!mGameLayerTransform )
            {
                mGameLayerTransform = ccGameLayer.transform;
            }
            return mGameLayerTransform;
        }
    }

    /// <summary>
    /// GetComponent&lt;RectTransform&gt; returns null when GameLayer has a plain Transform; on a UI
    /// object it is the same instance ccGameLayerTransform returns.
    /// </summary>
    public RectTransform ccGameLayer_RectTransform
    {
        get
        {
            if(mGameLayer_RectTransform == null)
            {
                mGameLayer_RectTransform = ccGameLayer.GetComponent<RectTransform>();
            }
            return mGameLayer_RectTransform;
        }
    }

    /// <summary>
    /// GetComponent returns null if GameLayer carries no CanvasGroup; a CanvasGroup's alpha and
    /// interactable settings apply to all of GameLayer's children.
    /// </summary>
    public CanvasGroup ccGameLayer_CanvasGroup
    {
        get
        {
            if(mGameLayer_CanvasGroup == null)
            {
                mGameLayer_CanvasGroup = ccGameLayer.GetComponent<CanvasGroup>();
            }
            return mGameLayer_CanvasGroup;
        }
    }

    #endregion
    #region ccLevelProgressBg
    /// <summary>
    /// LevelProgressBg has only the GameObject accessor, so only the object itself is cached here.
    /// </summary>
    public GameObject ccLevelProgressBg
    {
        get
        {
            if( !mLevelProgressBg )
            {
                mLevelProgressBg = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "LevelProgressBg");
            }
            return mLevelProgressBg;
        }
    }

    #endregion
    #region ccGameProgress
    public GameObject ccGameProgress
    {
        get
        {
            if( !mGameProgress )
            {
                mGameProgress = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "GameProgress");
            }
            return mGameProgress;
        }
    }

    /// <summary>
    /// The RectTransform is cached apart from its GameObject; when ccGameProgress is already
    /// cached, the first read here costs only one GetComponent.
    /// </summary>
    public RectTransform ccGameProgress_RectTransform
    {
        get
        {
            if(mGameProgress_RectTransform == null)
            {
                mGameProgress_RectTransform = ccGameProgress.GetComponent<RectTransform>();
            }
            return mGameProgress_RectTransform;
        }
    }

    #endregion
    #region ccLevelNumLabel
    public GameObject ccLevelNumLabel
    {
        get
        {
            if( !mLevelNumLabel )
            {
                mLevelNumLabel = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "LevelNumLabel");
            }
            return mLevelNumLabel;
        }
    }

    /// <summary>
    /// The Text is cached apart from ccLevelNumLabel; if the label object is destroyed and rebuilt,
    /// the null tests let both be found again.
    /// </summary>
    public Text ccLevelNumLabel_Text
    {
        get
        {
            if(mLevelNumLabel_Text == null)
            {
                mLevelNumLabel_Text = ccLevelNumLabel.GetComponent<Text>();
            }
            return mLevelNumLabel_Text;
        }
    }

    #endregion
    #region ccKillLayer
    public GameObject ccKillLayer
    {
        get
        {
            if( !mKillLayer )
            {
                mKillLayer = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "KillLayer");
            }
            return mKillLayer;
        }
    }

    /// <summary>
    /// ccKillLayerTransform gives a Transform rather than a GameObject, the form Unity takes as a
    /// parent when instantiating or reparenting.
    /// </summary>
    public Transform ccKillLayerTransform
    {
        get
        {
            if(!mKillLayerTransform )
            {
                mKillLayerTransform = ccKillLayer.transform;
            }
            return mKillLayerTransform;
        }
    }

    #endregion
    #region ccTutorial1
    public GameObject ccTutorial1
    {
        get
        {
            if( !mTutorial1 )
            {
                mTutorial1 = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "Tutorial1");
            }
            return mTutorial1;
        }
    }

    public Transform ccTutorial1Transform
    {
        get
        {
            if(!mTutorial1Transform )
            {
                mTutorial1Transform = ccTutorial1.transform;
            }
            return mTutorial1Transform;
        }
    }

    #endregion
    #region ccTutorial1Label
    public GameObject ccTutorial1Label
    {
        get
        {
            if( !mTutorial1Label )
            {
                mTutorial1Label = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "Tutorial1Label");
            }
            return mTutorial1Label;
        }
    }

    /// <summary>
    /// The Text sits on the object named Tutorial1Label, found by its own search from the scene
    /// root, not by a search under Tutorial1.
    /// </summary>
    public Text ccTutorial1Label_Text
    {
        get
        {
            if(mTutorial1Label_Text == null)
            {
                mTutorial1Label_Text = ccTutorial1Label.GetComponent<Text>();
            }
            return mTutorial1Label_Text;
        }
    }

    #endregion
    #region ccHPProgress
    public GameObject ccHPProgress
    {
        get
        {
            if( !mHPProgress )
            {
                mHPProgress = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HPProgress");
            }
            return mHPProgress;
        }
    }

    /// <summary>
    /// Gives the UnityEngine.UI Image on HPProgress; GetComponent yields null if that object has
    /// none.
    /// </summary>
    public Image ccHPProgress_Image
    {
        get
        {
            if(mHPProgress_Image == null)
            {
                mHPProgress_Image = ccHPProgress.GetComponent<Image>();
            }
            return mHPProgress_Image;
        }
    }

    #endregion
    #region ccHPLabel
    public GameObject ccHPLabel
    {
        get
        {
            if( !mHPLabel )
            {
                mHPLabel = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HPLabel");
            }
            return mHPLabel;
        }
    }

    /// <summary>
    /// HPLabel's Text is separate from HPProgress's Image; each has its own name search and cache.
    /// </summary>
    public Text ccHPLabel_Text
    {
        get
        {
            if(mHPLabel_Text == null)
            {
                mHPLabel_Text = ccHPLabel.GetComponent<Text>();
            }
            return mHPLabel_Text;
        }
    }

    #endregion
    #region ccSkillBtn
    public GameObject ccSkillBtn
    {
        get
        {
            if( !mSkillBtn )
            {
                mSkillBtn = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "SkillBtn");
            }
            return mSkillBtn;
        }
    }

    public Transform ccSkillBtnTransform
    {
        get
        {
            if(!mSkillBtnTransform )
            {
                mSkillBtnTransform = ccSkillBtn.transform;
            }
            return mSkillBtnTransform;
        }
    }

    #endregion
    #region ccBtnImage1
    public GameObject ccBtnImage1
    {
        get
        {
            if( !mBtnImage1 )
            {
                mBtnImage1 = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "BtnImage1");
            }
            return mBtnImage1;
        }
    }

    /// <summary>
    /// BtnImage1 has both a Transform and an Image accessor; both read ccBtnImage1, so whichever is
    /// read first performs the single search.
    /// </summary>
    public Transform ccBtnImage1Transform
    {
        get
        {
            if(!mBtnImage1Transform )
            {
                mBtnImage1Transform = ccBtnImage1.transform;
            }
            return mBtnImage1Transform;
        }
    }

    public Image ccBtnImage1_Image
    {
        get
        {
            if(mBtnImage1_Image == null)
            {
                mBtnImage1_Image = ccBtnImage1.GetComponent<Image>();
            }
            return mBtnImage1_Image;
        }
    }

    #endregion
    #region ccSkillBtnProgress
    /// <summary>
    /// SkillBtnProgress is looked up from the scene root like every other name here, independently
    /// of where it sits relative to SkillBtn.
    /// </summary>
    public GameObject ccSkillBtnProgress
    {
        get
        {
            if( !mSkillBtnProgress )
            {
                mSkillBtnProgress = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "SkillBtnProgress");
            }
            return mSkillBtnProgress;
        }
    }

    public Transform ccSkillBtnProgressTransform
    {
        get
        {
            // Like the other Transform caches, this one reads ccSkillBtnProgress only when the
            // field is null or destroyed.
            if(!mSkillBtnProgressTransform )
            {
                mSkillBtnProgressTransform = ccSkillBtnProgress.transform;
            }
            return mSkillBtnProgressTransform;
        }
    }

    #endregion
}
