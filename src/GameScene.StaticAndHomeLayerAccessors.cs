/*
 * Finds named UI objects under this scene's gameObject on first use and caches them, along with
 * components on them, so other GameScene code can read them as properties without searching again.
 * Each group starts with a GameObject getter that passes a fixed name to
 * YHUtils.FindGameObjectByNameInAllChildren. The Transform getter and the GetComponent getters in
 * that group read through that GameObject getter, so reading any of them first runs the name
 * search. Every result sits in a private backing field and is returned as is while Unity's null
 * check on that field stays false. The two Canvas getters are the only ones that start from
 * ccCanvas instead of a name search.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameScene : SceneBase
{
	#region 类成员

    #region ccCanvas
    /// <summary>
    /// Cached CanvasScaler read from ccCanvas on first access. If ccCanvas carries no CanvasScaler,
    /// GetComponent returns null, the field stays null, and every later read calls GetComponent
    /// again.
    /// </summary>
    private CanvasScaler mCanvas_CanvasScaler;
    public CanvasScaler ccCanvas_CanvasScaler
    {
        get
        {
            // UnityEngine.Object overloads ==, so this test is also true once the cached component
            // has been destroyed. The getter then fetches the component again instead of handing
            // back a destroyed reference.
            if(mCanvas_CanvasScaler == null)
            {
                mCanvas_CanvasScaler = ccCanvas.GetComponent<CanvasScaler>();
            }
            return mCanvas_CanvasScaler;
        }
    }

    /// <summary>
    /// Kept in its own field apart from the scaler, so the two Canvas components resolve
    /// independently and reading one never fills the other.
    /// </summary>
    private GraphicRaycaster mCanvas_GraphicRaycaster;
    public GraphicRaycaster ccCanvas_GraphicRaycaster
    {
        get
        {
            if(mCanvas_GraphicRaycaster == null)
            {
                mCanvas_GraphicRaycaster = ccCanvas.GetComponent<GraphicRaycaster>();
            }
            return mCanvas_GraphicRaycaster;
        }
    }

    #endregion

    #region ccFullScreenEvent
    /// <summary>
    /// Holds the result of the search for "FullScreenEvent". A null here can mean not searched yet,
    /// not found, or destroyed, and each of these leads to a fresh search on the next read.
    /// </summary>
    private GameObject mFullScreenEvent;
    public GameObject ccFullScreenEvent
    {
        get
        {
            // The implicit bool conversion of UnityEngine.Object is false for both null and
            // destroyed objects, so this test behaves the same as the == null checks in the
            // component getters.
            if( !mFullScreenEvent )
            {
                // The search starts at this scene's own gameObject and is keyed only by the name
                // string. If several descendants share the name, whichever one the helper returns
                // is the one cached for all later reads.
                mFullScreenEvent = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "FullScreenEvent");
            }
            return mFullScreenEvent;
        }
    }

    /// <summary>
    /// Built from ccFullScreenEvent rather than from its own search, so the first read here also
    /// runs the FullScreenEvent name search if it has not happened yet.
    /// </summary>
    private Transform mFullScreenEventTransform;
    public Transform ccFullScreenEventTransform
    {
        get
        {
            if(!mFullScreenEventTransform )
            {
                // Precondition: the FullScreenEvent object must be found, because .transform is
                // read directly from the GameObject getter's result with no null check in between.
                mFullScreenEventTransform = ccFullScreenEvent.transform;
            }
            return mFullScreenEventTransform;
        }
    }

    private RectTransform mFullScreenEvent_RectTransform;
    public RectTransform ccFullScreenEvent_RectTransform
    {
        get
        {
            if(mFullScreenEvent_RectTransform == null)
            {
                // GetComponent looks only at this one object, not its children. When the object
                // has a RectTransform, this is the same component that ccFullScreenEventTransform
                // returns, seen through the derived type.
                mFullScreenEvent_RectTransform = ccFullScreenEvent.GetComponent<RectTransform>();
            }
            return mFullScreenEvent_RectTransform;
        }
    }

    private CanvasRenderer mFullScreenEvent_CanvasRenderer;
    public CanvasRenderer ccFullScreenEvent_CanvasRenderer
    {
        get
        {
            if(mFullScreenEvent_CanvasRenderer == null)
            {
                mFullScreenEvent_CanvasRenderer = ccFullScreenEvent.GetComponent<CanvasRenderer>();
            }
            return mFullScreenEvent_CanvasRenderer;
        }
    }

    /// <summary>
    /// Separate from ccImage_Image: this one reads the Image on the FullScreenEvent object, while
    /// ccImage_Image reads the Image on the object whose name is "Image".
    /// </summary>
    private Image mFullScreenEvent_Image;
    public Image ccFullScreenEvent_Image
    {
        get
        {
            if(mFullScreenEvent_Image == null)
            {
                mFullScreenEvent_Image = ccFullScreenEvent.GetComponent<Image>();
            }
            return mFullScreenEvent_Image;
        }
    }

    private UGUIEvent mFullScreenEvent_UGUIEvent;
    public UGUIEvent ccFullScreenEvent_UGUIEvent
    {
        get
        {
            // A missing UGUIEvent leaves the field null, so every read repeats the GetComponent
            // call on ccFullScreenEvent until the component appears.
            if(mFullScreenEvent_UGUIEvent == null)
            {
                mFullScreenEvent_UGUIEvent = ccFullScreenEvent.GetComponent<UGUIEvent>();
            }
            return mFullScreenEvent_UGUIEvent;
        }
    }

    #endregion

    #region ccUIRoot
    /// <summary>
    /// Backing field for the object named "UIRoot". The Transform and RectTransform getters below
    /// read through ccUIRoot, so all three values come from the same search result.
    /// </summary>
    private GameObject mUIRoot;
    public GameObject ccUIRoot
    {
        get
        {
            if( !mUIRoot )
            {
                mUIRoot = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "UIRoot");
            }
            return mUIRoot;
        }
    }

    private Transform mUIRootTransform;
    public Transform ccUIRootTransform
    {
        get
        {
            if(!mUIRootTransform )
            {
                // Runs only while the cached Transform is null or destroyed. A UIRoot replaced at
                // runtime is picked up here only after the old Transform is destroyed, since a
                // live cached value is returned without checking it again.
                mUIRootTransform = ccUIRoot.transform;
            }
            return mUIRootTransform;
        }
    }

    private RectTransform mUIRoot_RectTransform;
    public RectTransform ccUIRoot_RectTransform
    {
        get
        {
            if(mUIRoot_RectTransform == null)
            {
                mUIRoot_RectTransform = ccUIRoot.GetComponent<RectTransform>();
            }
            return mUIRoot_RectTransform;
        }
    }

    #endregion

    #region ccAdLayer
    /// <summary>
    /// Backing field for the object named "AdLayer". Like every GameObject cache in this class, it
    /// is set only by its getter, so nothing is searched until some code reads ccAdLayer or one of
    /// its derived getters.
    /// </summary>
    private GameObject mAdLayer;
    public GameObject ccAdLayer
    {
        get
        {
            if( !mAdLayer )
            {
                mAdLayer = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "AdLayer");
            }
            return mAdLayer;
        }
    }

    private Transform mAdLayerTransform;
    public Transform ccAdLayerTransform
    {
        get
        {
            if(!mAdLayerTransform )
            {
                mAdLayerTransform = ccAdLayer.transform;
            }
            return mAdLayerTransform;
        }
    }

    private RectTransform mAdLayer_RectTransform;
    public RectTransform ccAdLayer_RectTransform
    {
        get
        {
            // A missing RectTransform keeps this null, and the GetComponent call repeats on each
            // read instead of being cached as a failed lookup.
            if(mAdLayer_RectTransform == null)
            {
                mAdLayer_RectTransform = ccAdLayer.GetComponent<RectTransform>();
            }
            return mAdLayer_RectTransform;
        }
    }

    #endregion

    #region ccImage
    private GameObject mImage;
    public GameObject ccImage
    {
        get
        {
            if( !mImage )
            {
                // "Image" is used here only as an object name, even though it matches a UI
                // component type name. Any descendant with that name can match, so the cached
                // object is whichever one the helper returns.
                mImage = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "Image");
            }
            return mImage;
        }
    }

    private Transform mImageTransform;
    public Transform ccImageTransform
    {
        get
        {
            if(!mImageTransform )
            {
                // Depends on ccImage having found an object. If no descendant is named "Image",
                // ccImage returns null and this line reads .transform from null.
                mImageTransform = ccImage.transform;
            }
            return mImageTransform;
        }
    }

    private RectTransform mImage_RectTransform;
    public RectTransform ccImage_RectTransform
    {
        get
        {
            if(mImage_RectTransform == null)
            {
                mImage_RectTransform = ccImage.GetComponent<RectTransform>();
            }
            return mImage_RectTransform;
        }
    }

    private CanvasRenderer mImage_CanvasRenderer;
    public CanvasRenderer ccImage_CanvasRenderer
    {
        get
        {
            if(mImage_CanvasRenderer == null)
            {
                mImage_CanvasRenderer = ccImage.GetComponent<CanvasRenderer>();
            }
            return mImage_CanvasRenderer;
        }
    }

    private Image mImage_Image;
    public Image ccImage_Image
    {
        get
        {
            if(mImage_Image == null)
            {
                mImage_Image = ccImage.GetComponent<Image>();
            }
            return mImage_Image;
        }
    }

    #endregion

    #region ccStaticLayer
    /// <summary>
    /// Backing field for "StaticLayer". Besides the two transforms, this group fetches a
    /// CanvasGroup, which is the only other component read from this object.
    /// </summary>
    private GameObject mStaticLayer;
    public GameObject ccStaticLayer
    {
        get
        {
            if( !mStaticLayer )
            {
                mStaticLayer = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "StaticLayer");
            }
            return mStaticLayer;
        }
    }

    private Transform mStaticLayerTransform;
    public Transform ccStaticLayerTransform
    {
        get
        {
            if(!mStaticLayerTransform )
            {
                mStaticLayerTransform = ccStaticLayer.transform;
            }
            return mStaticLayerTransform;
        }
    }

    private RectTransform mStaticLayer_RectTransform;
    public RectTransform ccStaticLayer_RectTransform
    {
        get
        {
            if(mStaticLayer_RectTransform == null)
            {
                mStaticLayer_RectTransform = ccStaticLayer.GetComponent<RectTransform>();
            }
            return mStaticLayer_RectTransform;
        }
    }

    private CanvasGroup mStaticLayer_CanvasGroup;
    public CanvasGroup ccStaticLayer_CanvasGroup
    {
        get
        {
            if(mStaticLayer_CanvasGroup == null)
            {
                // Reads the CanvasGroup on StaticLayer itself. Any CanvasGroup components on its
                // children are not considered, because GetComponent checks only the one object.
                mStaticLayer_CanvasGroup = ccStaticLayer.GetComponent<CanvasGroup>();
            }
            return mStaticLayer_CanvasGroup;
        }
    }

    #endregion

    #region ccGameSettingBtn
    /// <summary>
    /// Seven getters share this one search result: the GameObject, its Transform, and its
    /// RectTransform, CanvasRenderer, Image, CustomButton and CanvasGroup components.
    /// </summary>
    private GameObject mGameSettingBtn;
    public GameObject ccGameSettingBtn
    {
        get
        {
            if( !mGameSettingBtn )
            {
                mGameSettingBtn = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "GameSettingBtn");
            }
            return mGameSettingBtn;
        }
    }

    private Transform mGameSettingBtnTransform;
    public Transform ccGameSettingBtnTransform
    {
        get
        {
            if(!mGameSettingBtnTransform )
            {
                // Reads through ccGameSettingBtn, so clearing or destroying that object makes this
                // getter refetch on the next read once the cached Transform is also gone.
                mGameSettingBtnTransform = ccGameSettingBtn.transform;
            }
            return mGameSettingBtnTransform;
        }
    }

    private RectTransform mGameSettingBtn_RectTransform;
    public RectTransform ccGameSettingBtn_RectTransform
    {
        get
        {
            if(mGameSettingBtn_RectTransform == null)
            {
                mGameSettingBtn_RectTransform = ccGameSettingBtn.GetComponent<RectTransform>();
            }
            return mGameSettingBtn_RectTransform;
        }
    }

    private CanvasRenderer mGameSettingBtn_CanvasRenderer;
    public CanvasRenderer ccGameSettingBtn_CanvasRenderer
    {
        get
        {
            if(mGameSettingBtn_CanvasRenderer == null)
            {
                mGameSettingBtn_CanvasRenderer = ccGameSettingBtn.GetComponent<CanvasRenderer>();
            }
            return mGameSettingBtn_CanvasRenderer;
        }
    }

    private Image mGameSettingBtn_Image;
    public Image ccGameSettingBtn_Image
    {
        get
        {
            if(mGameSettingBtn_Image == null)
            {
                mGameSettingBtn_Image = ccGameSettingBtn.GetComponent<Image>();
            }
            return mGameSettingBtn_Image;
        }
    }

    private CustomButton mGameSettingBtn_CustomButton;
    public CustomButton ccGameSettingBtn_CustomButton
    {
        get
        {
            if(mGameSettingBtn_CustomButton == null)
            {
                // The CustomButton is taken from the GameSettingBtn object itself. A button placed
                // on a child of that object would not be found here, and the field would stay
                // null.
                mGameSettingBtn_CustomButton = ccGameSettingBtn.GetComponent<CustomButton>();
            }
            return mGameSettingBtn_CustomButton;
        }
    }

    private CanvasGroup mGameSettingBtn_CanvasGroup;
    public CanvasGroup ccGameSettingBtn_CanvasGroup
    {
        get
        {
            if(mGameSettingBtn_CanvasGroup == null)
            {
                // Cached independently of the CustomButton, so one component can resolve while the
                // other stays null if only one of them exists on the object.
                mGameSettingBtn_CanvasGroup = ccGameSettingBtn.GetComponent<CanvasGroup>();
            }
            return mGameSettingBtn_CanvasGroup;
        }
    }

    #endregion

    #region ccHomeSettingBtn
    /// <summary>
    /// Same set of seven getters as the GameSettingBtn group, but with its own fields and its own
    /// name search for "HomeSettingBtn", so the two buttons never share cached values.
    /// </summary>
    private GameObject mHomeSettingBtn;
    public GameObject ccHomeSettingBtn
    {
        get
        {
            if( !mHomeSettingBtn )
            {
                mHomeSettingBtn = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HomeSettingBtn");
            }
            return mHomeSettingBtn;
        }
    }

    private Transform mHomeSettingBtnTransform;
    public Transform ccHomeSettingBtnTransform
    {
        get
        {
            if(!mHomeSettingBtnTransform )
            {
                mHomeSettingBtnTransform = ccHomeSettingBtn.transform;
            }
            return mHomeSettingBtnTransform;
        }
    }

    private RectTransform mHomeSettingBtn_RectTransform;
    public RectTransform ccHomeSettingBtn_RectTransform
    {
        get
        {
            if(mHomeSettingBtn_RectTransform == null)
            {
                mHomeSettingBtn_RectTransform = ccHomeSettingBtn.GetComponent<RectTransform>();
            }
            return mHomeSettingBtn_RectTransform;
        }
    }

    private CanvasRenderer mHomeSettingBtn_CanvasRenderer;
    public CanvasRenderer ccHomeSettingBtn_CanvasRenderer
    {
        get
        {
            if(mHomeSettingBtn_CanvasRenderer == null)
            {
                mHomeSettingBtn_CanvasRenderer = ccHomeSettingBtn.GetComponent<CanvasRenderer>();
            }
            return mHomeSettingBtn_CanvasRenderer;
        }
    }

    private Image mHomeSettingBtn_Image;
    public Image ccHomeSettingBtn_Image
    {
        get
        {
            if(mHomeSettingBtn_Image == null)
            {
                mHomeSettingBtn_Image = ccHomeSettingBtn.GetComponent<Image>();
            }
            return mHomeSettingBtn_Image;
        }
    }

    private CustomButton mHomeSettingBtn_CustomButton;
    public CustomButton ccHomeSettingBtn_CustomButton
    {
        get
        {
            if(mHomeSettingBtn_CustomButton == null)
            {
                // Resolves the CustomButton on HomeSettingBtn. It is unrelated to
                // ccGameSettingBtn_CustomButton even though both read the same component type.
                mHomeSettingBtn_CustomButton = ccHomeSettingBtn.GetComponent<CustomButton>();
            }
            return mHomeSettingBtn_CustomButton;
        }
    }

    private CanvasGroup mHomeSettingBtn_CanvasGroup;
    public CanvasGroup ccHomeSettingBtn_CanvasGroup
    {
        get
        {
            if(mHomeSettingBtn_CanvasGroup == null)
            {
                mHomeSettingBtn_CanvasGroup = ccHomeSettingBtn.GetComponent<CanvasGroup>();
            }
            return mHomeSettingBtn_CanvasGroup;
        }
    }

    #endregion

    #region ccHomeSettingIcon
    /// <summary>
    /// Backing field for "HomeSettingIcon". This is a separate name search, not a child lookup
    /// under ccHomeSettingBtn, so the icon resolves even if the button has not been read yet.
    /// </summary>
    private GameObject mHomeSettingIcon;
    public GameObject ccHomeSettingIcon
    {
        get
        {
            if( !mHomeSettingIcon )
            {
                mHomeSettingIcon = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HomeSettingIcon");
            }
            return mHomeSettingIcon;
        }
    }

    private Transform mHomeSettingIconTransform;
    public Transform ccHomeSettingIconTransform
    {
        get
        {
            if(!mHomeSettingIconTransform )
            {
                mHomeSettingIconTransform = ccHomeSettingIcon.transform;
            }
            return mHomeSettingIconTransform;
        }
    }

    private RectTransform mHomeSettingIcon_RectTransform;
    public RectTransform ccHomeSettingIcon_RectTransform
    {
        get
        {
            if(mHomeSettingIcon_RectTransform == null)
            {
                mHomeSettingIcon_RectTransform = ccHomeSettingIcon.GetComponent<RectTransform>();
            }
            return mHomeSettingIcon_RectTransform;
        }
    }

    private CanvasRenderer mHomeSettingIcon_CanvasRenderer;
    public CanvasRenderer ccHomeSettingIcon_CanvasRenderer
    {
        get
        {
            if(mHomeSettingIcon_CanvasRenderer == null)
            {
                mHomeSettingIcon_CanvasRenderer = ccHomeSettingIcon.GetComponent<CanvasRenderer>();
            }
            return mHomeSettingIcon_CanvasRenderer;
        }
    }

    private Image mHomeSettingIcon_Image;
    public Image ccHomeSettingIcon_Image
    {
        get
        {
            if(mHomeSettingIcon_Image == null)
            {
                // Returns the Image on the icon object. This is distinct from
                // ccHomeSettingBtn_Image, which reads the button object's Image.
                mHomeSettingIcon_Image = ccHomeSettingIcon.GetComponent<Image>();
            }
            return mHomeSettingIcon_Image;
        }
    }

    #endregion

    #region ccStaticBottom
    /// <summary>
    /// Backing field for "StaticBottom". Only transform-level getters exist for this object: the
    /// GameObject, its Transform and its RectTransform.
    /// </summary>
    private GameObject mStaticBottom;
    public GameObject ccStaticBottom
    {
        get
        {
            if( !mStaticBottom )
            {
                mStaticBottom = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "StaticBottom");
            }
            return mStaticBottom;
        }
    }

    private Transform mStaticBottomTransform;
    public Transform ccStaticBottomTransform
    {
        get
        {
            if(!mStaticBottomTransform )
            {
                mStaticBottomTransform = ccStaticBottom.transform;
            }
            return mStaticBottomTransform;
        }
    }

    private RectTransform mStaticBottom_RectTransform;
    public RectTransform ccStaticBottom_RectTransform
    {
        get
        {
            if(mStaticBottom_RectTransform == null)
            {
                // Null while StaticBottom has no RectTransform. Reading it again simply retries
                // GetComponent on the cached GameObject.
                mStaticBottom_RectTransform = ccStaticBottom.GetComponent<RectTransform>();
            }
            return mStaticBottom_RectTransform;
        }
    }

    #endregion

    #region ccdrag2Play
    /// <summary>
    /// Backing field for "drag2Play". This group exposes a CanvasGroup alongside its Image, and
    /// both are read from the drag2Play object itself.
    /// </summary>
    private GameObject mdrag2Play;
    public GameObject ccdrag2Play
    {
        get
        {
            if( !mdrag2Play )
            {
                mdrag2Play = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "drag2Play");
            }
            return mdrag2Play;
        }
    }

    private Transform mdrag2PlayTransform;
    public Transform ccdrag2PlayTransform
    {
        get
        {
            if(!mdrag2PlayTransform )
            {
                mdrag2PlayTransform = ccdrag2Play.transform;
            }
            return mdrag2PlayTransform;
        }
    }

    private RectTransform mdrag2Play_RectTransform;
    public RectTransform ccdrag2Play_RectTransform
    {
        get
        {
            if(mdrag2Play_RectTransform == null)
            {
                mdrag2Play_RectTransform = ccdrag2Play.GetComponent<RectTransform>();
            }
            return mdrag2Play_RectTransform;
        }
    }

    private CanvasRenderer mdrag2Play_CanvasRenderer;
    public CanvasRenderer ccdrag2Play_CanvasRenderer
    {
        get
        {
            if(mdrag2Play_CanvasRenderer == null)
            {
                mdrag2Play_CanvasRenderer = ccdrag2Play.GetComponent<CanvasRenderer>();
            }
            return mdrag2Play_CanvasRenderer;
        }
    }

    private Image mdrag2Play_Image;
    public Image ccdrag2Play_Image
    {
        get
        {
            if(mdrag2Play_Image == null)
            {
                mdrag2Play_Image = ccdrag2Play.GetComponent<Image>();
            }
            return mdrag2Play_Image;
        }
    }

    private CanvasGroup mdrag2Play_CanvasGroup;
    public CanvasGroup ccdrag2Play_CanvasGroup
    {
        get
        {
            if(mdrag2Play_CanvasGroup == null)
            {
                mdrag2Play_CanvasGroup = ccdrag2Play.GetComponent<CanvasGroup>();
            }
            return mdrag2Play_CanvasGroup;
        }
    }

    /// <summary>
    /// Searched from the scene's root gameObject, not under ccdrag2Play. It therefore resolves, or
    /// fails, independently of whether drag2Play was found.
    /// </summary>
    private GameObject mdrag2PlayLabel;
    public GameObject ccdrag2PlayLabel
    {
        get
        {
            if( !mdrag2PlayLabel )
            {
                mdrag2PlayLabel = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "drag2PlayLabel");
            }
            return mdrag2PlayLabel;
        }
    }

    private Transform mdrag2PlayLabelTransform;
    public Transform ccdrag2PlayLabelTransform
    {
        get
        {
            if(!mdrag2PlayLabelTransform )
            {
                // Requires the drag2PlayLabel object to exist, since .transform is read from the
                // GameObject getter's result without a null check.
                mdrag2PlayLabelTransform = ccdrag2PlayLabel.transform;
            }
            return mdrag2PlayLabelTransform;
        }
    }

    private RectTransform mdrag2PlayLabel_RectTransform;
    public RectTransform ccdrag2PlayLabel_RectTransform
    {
        get
        {
            if(mdrag2PlayLabel_RectTransform == null)
            {
                mdrag2PlayLabel_RectTransform = ccdrag2PlayLabel.GetComponent<RectTransform>();
            }
            return mdrag2PlayLabel_RectTransform;
        }
    }

    private CanvasRenderer mdrag2PlayLabel_CanvasRenderer;
    public CanvasRenderer ccdrag2PlayLabel_CanvasRenderer
    {
        get
        {
            if(mdrag2PlayLabel_CanvasRenderer == null)
            {
                mdrag2PlayLabel_CanvasRenderer = ccdrag2PlayLabel.GetComponent<CanvasRenderer>();
            }
            return mdrag2PlayLabel_CanvasRenderer;
        }
    }

    private Text mdrag2PlayLabel_Text;
    public Text ccdrag2PlayLabel_Text
    {
        get
        {
            if(mdrag2PlayLabel_Text == null)
            {
                // Text component on the label. Like every component getter here, it caches the
                // first Text that GetComponent finds on that one object.
                mdrag2PlayLabel_Text = ccdrag2PlayLabel.GetComponent<Text>();
            }
            return mdrag2PlayLabel_Text;
        }
    }

    private DG.Tweening.DOTweenAnimation mdrag2PlayLabel_DOTweenAnimation;
    /// <summary>
    /// DOTweenAnimation is written with its full DG.Tweening namespace because this file imports
    /// only UnityEngine and UnityEngine.UI.
    /// </summary>
    public DG.Tweening.DOTweenAnimation ccdrag2PlayLabel_DOTweenAnimation
    {
        get
        {
            if(mdrag2PlayLabel_DOTweenAnimation == null)
            {
                mdrag2PlayLabel_DOTweenAnimation = ccdrag2PlayLabel.GetComponent<DG.Tweening.DOTweenAnimation>();
            }
            return mdrag2PlayLabel_DOTweenAnimation;
        }
    }

    private Outline mdrag2PlayLabel_Outline;
    public Outline ccdrag2PlayLabel_Outline
    {
        get
        {
            if(mdrag2PlayLabel_Outline == null)
            {
                // Returns the first Outline on the label object, or null if it has none. The
                // result is cached once found.
                mdrag2PlayLabel_Outline = ccdrag2PlayLabel.GetComponent<Outline>();
            }
            return mdrag2PlayLabel_Outline;
        }
    }

    private Shadow mdrag2PlayLabel_Shadow;
    public Shadow ccdrag2PlayLabel_Shadow
    {
        get
        {
            if(mdrag2PlayLabel_Shadow == null)
            {
                // In UnityEngine.UI, Outline derives from Shadow, so GetComponent<Shadow> also
                // matches an Outline. When the Outline comes first on the object, this returns the
                // same component as ccdrag2PlayLabel_Outline.
                mdrag2PlayLabel_Shadow = ccdrag2PlayLabel.GetComponent<Shadow>();
            }
            return mdrag2PlayLabel_Shadow;
        }
    }

    #endregion

    #region ccHomeLayer
    /// <summary>
    /// Backing field for "HomeLayer". Its CanvasGroup getter reads from this object, separately
    /// from the CanvasGroup that StaticLayer exposes.
    /// </summary>
    private GameObject mHomeLayer;
    public GameObject ccHomeLayer
    {
        get
        {
            if( !mHomeLayer )
            {
                mHomeLayer = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HomeLayer");
            }
            return mHomeLayer;
        }
    }

    private Transform mHomeLayerTransform;
    public Transform ccHomeLayerTransform
    {
        get
        {
            if(!mHomeLayerTransform )
            {
                mHomeLayerTransform = ccHomeLayer.transform;
            }
            return mHomeLayerTransform;
        }
    }

    private RectTransform mHomeLayer_RectTransform;
    public RectTransform ccHomeLayer_RectTransform
    {
        get
        {
            if(mHomeLayer_RectTransform == null)
            {
                mHomeLayer_RectTransform = ccHomeLayer.GetComponent<RectTransform>();
            }
            return mHomeLayer_RectTransform;
        }
    }

    private CanvasGroup mHomeLayer_CanvasGroup;
    public CanvasGroup ccHomeLayer_CanvasGroup
    {
        get
        {
            if(mHomeLayer_CanvasGroup == null)
            {
                // Cached once found. Later reads do not look again while this CanvasGroup stays
                // alive, even if another CanvasGroup is added to the object.
                mHomeLayer_CanvasGroup = ccHomeLayer.GetComponent<CanvasGroup>();
            }
            return mHomeLayer_CanvasGroup;
        }
    }

    #endregion

    #region ccHomeTop
    /// <summary>
    /// Backing field for "HomeTop". Its getters go as far as the Image and do not include a button
    /// or a CanvasGroup.
    /// </summary>
    private GameObject mHomeTop;
    public GameObject ccHomeTop
    {
        get
        {
            if( !mHomeTop )
            {
                mHomeTop = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HomeTop");
            }
            return mHomeTop;
        }
    }

    private Transform mHomeTopTransform;
    public Transform ccHomeTopTransform
    {
        get
        {
            if(!mHomeTopTransform )
            {
                mHomeTopTransform = ccHomeTop.transform;
            }
            return mHomeTopTransform;
        }
    }

    private RectTransform mHomeTop_RectTransform;
    public RectTransform ccHomeTop_RectTransform
    {
        get
        {
            if(mHomeTop_RectTransform == null)
            {
                mHomeTop_RectTransform = ccHomeTop.GetComponent<RectTransform>();
            }
            return mHomeTop_RectTransform;
        }
    }

    private CanvasRenderer mHomeTop_CanvasRenderer;
    public CanvasRenderer ccHomeTop_CanvasRenderer
    {
        get
        {
            if(mHomeTop_CanvasRenderer == null)
            {
                mHomeTop_CanvasRenderer = ccHomeTop.GetComponent<CanvasRenderer>();
            }
            return mHomeTop_CanvasRenderer;
        }
    }

    private Image mHomeTop_Image;
    public Image ccHomeTop_Image
    {
        get
        {
            if(mHomeTop_Image == null)
            {
                // The Image on HomeTop, fetched through ccHomeTop. The first read of any HomeTop
                // getter triggers the name search.
                mHomeTop_Image = ccHomeTop.GetComponent<Image>();
            }
            return mHomeTop_Image;
        }
    }

    #endregion

    #region ccLevelNameLabel
    /// <summary>
    /// Backing field for "LevelNameLabel". It is found by its own search from the scene root,
    /// whatever object it sits under.
    /// </summary>
    private GameObject mLevelNameLabel;
    public GameObject ccLevelNameLabel
    {
        get
        {
            if( !mLevelNameLabel )
            {
                mLevelNameLabel = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "LevelNameLabel");
            }
            return mLevelNameLabel;
        }
    }

    private Transform mLevelNameLabelTransform;
    public Transform ccLevelNameLabelTransform
    {
        get
        {
            if(!mLevelNameLabelTransform )
            {
                mLevelNameLabelTransform = ccLevelNameLabel.transform;
            }
            return mLevelNameLabelTransform;
        }
    }

    private RectTransform mLevelNameLabel_RectTransform;
    public RectTransform ccLevelNameLabel_RectTransform
    {
        get
        {
            if(mLevelNameLabel_RectTransform == null)
            {
                mLevelNameLabel_RectTransform = ccLevelNameLabel.GetComponent<RectTransform>();
            }
            return mLevelNameLabel_RectTransform;
        }
    }

    private CanvasRenderer mLevelNameLabel_CanvasRenderer;
    public CanvasRenderer ccLevelNameLabel_CanvasRenderer
    {
        get
        {
            if(mLevelNameLabel_CanvasRenderer == null)
            {
                mLevelNameLabel_CanvasRenderer = ccLevelNameLabel.GetComponent<CanvasRenderer>();
            }
            return mLevelNameLabel_CanvasRenderer;
        }
    }

    private Text mLevelNameLabel_Text;
    public Text ccLevelNameLabel_Text
    {
        get
        {
            if(mLevelNameLabel_Text == null)
            {
                // Text on the level name object. It stays null and is retried on each read if the
                // object has no Text.
                mLevelNameLabel_Text = ccLevelNameLabel.GetComponent<Text>();
            }
            return mLevelNameLabel_Text;
        }
    }

    private Outline mLevelNameLabel_Outline;
    public Outline ccLevelNameLabel_Outline
    {
        get
        {
            if(mLevelNameLabel_Outline == null)
            {
                mLevelNameLabel_Outline = ccLevelNameLabel.GetComponent<Outline>();
            }
            return mLevelNameLabel_Outline;
        }
    }

    private Shadow mLevelNameLabel_Shadow;
    public Shadow ccLevelNameLabel_Shadow
    {
        get
        {
            if(mLevelNameLabel_Shadow == null)
            {
                // Outline is a subclass of Shadow, so this can return the Outline that
                // ccLevelNameLabel_Outline also returns when no plain Shadow comes before it on
                // the object.
                mLevelNameLabel_Shadow = ccLevelNameLabel.GetComponent<Shadow>();
            }
            return mLevelNameLabel_Shadow;
        }
    }

    #endregion

    #region ccLevelMark
    /// <summary>
    /// Backing field for "LevelMark". Only its GameObject, Transform and RectTransform are exposed.
    /// </summary>
    private GameObject mLevelMark;
    public GameObject ccLevelMark
    {
        get
        {
            if( !mLevelMark )
            {
                mLevelMark = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "LevelMark");
            }
            return mLevelMark;
        }
    }

    private Transform mLevelMarkTransform;
    public Transform ccLevelMarkTransform
    {
        get
        {
            if(!mLevelMarkTransform )
            {
                mLevelMarkTransform = ccLevelMark.transform;
            }
            return mLevelMarkTransform;
        }
    }

    private RectTransform mLevelMark_RectTransform;
    public RectTransform ccLevelMark_RectTransform
    {
        get
        {
            if(mLevelMark_RectTransform == null)
            {
                mLevelMark_RectTransform = ccLevelMark.GetComponent<RectTransform>();
            }
            return mLevelMark_RectTransform;
        }
    }

    #endregion

    #region ccCheatingSelectLevel
    /// <summary>
    /// Backing field for "CheatingSelectLevel". The CSL_ objects below are not searched under this
    /// object; each one has its own search from the scene root.
    /// </summary>
    private GameObject mCheatingSelectLevel;
    public GameObject ccCheatingSelectLevel
    {
        get
        {
            if( !mCheatingSelectLevel )
            {
                mCheatingSelectLevel = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CheatingSelectLevel");
            }
            return mCheatingSelectLevel;
        }
    }

    private Transform mCheatingSelectLevelTransform;
    public Transform ccCheatingSelectLevelTransform
    {
        get
        {
            if(!mCheatingSelectLevelTransform )
            {
                mCheatingSelectLevelTransform = ccCheatingSelectLevel.transform;
            }
            return mCheatingSelectLevelTransform;
        }
    }

    private RectTransform mCheatingSelectLevel_RectTransform;
    public RectTransform ccCheatingSelectLevel_RectTransform
    {
        get
        {
            if(mCheatingSelectLevel_RectTransform == null)
            {
                mCheatingSelectLevel_RectTransform = ccCheatingSelectLevel.GetComponent<RectTransform>();
            }
            return mCheatingSelectLevel_RectTransform;
        }
    }

    private GameObject mCSL_Next1;
    public GameObject ccCSL_Next1
    {
        get
        {
            if( !mCSL_Next1 )
            {
                // Searched by name from the scene root. "CSL_Next1" and "CSL_Next10" are matched
                // as whole names, and each has its own cached field.
                mCSL_Next1 = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CSL_Next1");
            }
            return mCSL_Next1;
        }
    }

    private Transform mCSL_Next1Transform;
    public Transform ccCSL_Next1Transform
    {
        get
        {
            if(!mCSL_Next1Transform )
            {
                mCSL_Next1Transform = ccCSL_Next1.transform;
            }
            return mCSL_Next1Transform;
        }
    }

    private RectTransform mCSL_Next1_RectTransform;
    public RectTransform ccCSL_Next1_RectTransform
    {
        get
        {
            if(mCSL_Next1_RectTransform == null)
            {
                mCSL_Next1_RectTransform = ccCSL_Next1.GetComponent<RectTransform>();
            }
            return mCSL_Next1_RectTransform;
        }
    }

    private CanvasRenderer mCSL_Next1_CanvasRenderer;
    public CanvasRenderer ccCSL_Next1_CanvasRenderer
    {
        get
        {
            if(mCSL_Next1_CanvasRenderer == null)
            {
                mCSL_Next1_CanvasRenderer = ccCSL_Next1.GetComponent<CanvasRenderer>();
            }
            return mCSL_Next1_CanvasRenderer;
        }
    }

    private Text mCSL_Next1_Text;
    public Text ccCSL_Next1_Text
    {
        get
        {
            if(mCSL_Next1_Text == null)
            {
                mCSL_Next1_Text = ccCSL_Next1.GetComponent<Text>();
            }
            return mCSL_Next1_Text;
        }
    }

    private CustomButton mCSL_Next1_CustomButton;
    public CustomButton ccCSL_Next1_CustomButton
    {
        get
        {
            if(mCSL_Next1_CustomButton == null)
            {
                // The CustomButton on CSL_Next1. It stays null, with GetComponent retried on every
                // read, if that object has no CustomButton.
                mCSL_Next1_CustomButton = ccCSL_Next1.GetComponent<CustomButton>();
            }
            return mCSL_Next1_CustomButton;
        }
    }

    private CanvasGroup mCSL_Next1_CanvasGroup;
    public CanvasGroup ccCSL_Next1_CanvasGroup
    {
        get
        {
            if(mCSL_Next1_CanvasGroup == null)
            {
                mCSL_Next1_CanvasGroup = ccCSL_Next1.GetComponent<CanvasGroup>();
            }
            return mCSL_Next1_CanvasGroup;
        }
    }

    /// <summary>
    /// Backing field for "CSL_Next10". Unlike CSL_Next1, this group ends at the Text component and
    /// has no CustomButton or CanvasGroup getter.
    /// </summary>
    private GameObject mCSL_Next10;
    public GameObject ccCSL_Next10
    {
        get
        {
            if( !mCSL_Next10 )
            {
                mCSL_Next10 = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CSL_Next10");
            }
            return mCSL_Next10;
        }
    }

    private Transform mCSL_Next10Transform;
    public Transform ccCSL_Next10Transform
    {
        get
        {
            if(!mCSL_Next10Transform )
            {
                mCSL_Next10Transform = ccCSL_Next10.transform;
            }
            return mCSL_Next10Transform;
        }
    }

    private RectTransform mCSL_Next10_RectTransform;
    public RectTransform ccCSL_Next10_RectTransform
    {
        get
        {
            if(mCSL_Next10_RectTransform == null)
            {
                mCSL_Next10_RectTransform = ccCSL_Next10.GetComponent<RectTransform>();
            }
            return mCSL_Next10_RectTransform;
        }
    }

    private CanvasRenderer mCSL_Next10_CanvasRenderer;
    public CanvasRenderer ccCSL_Next10_CanvasRenderer
    {
        get
        {
            if(mCSL_Next10_CanvasRenderer == null)
            {
                mCSL_Next10_CanvasRenderer = ccCSL_Next10.GetComponent<CanvasRenderer>();
            }
            return mCSL_Next10_CanvasRenderer;
        }
    }

    private Text mCSL_Next10_Text;
    public Text ccCSL_Next10_Text
    {
        get
        {
            if(mCSL_Next10_Text == null)
            {
                // Text on CSL_Next10, fetched through ccCSL_Next10. Because of that, the first
                // read here runs the name search if it has not already happened.
                mCSL_Next10_Text = ccCSL_Next10.GetComponent<Text>();
            }
            return mCSL_Next10_Text;
        }
    }

    #endregion

	#endregion
}
