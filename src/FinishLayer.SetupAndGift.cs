/*
 * Sets up the single level-finish popup. Create instantiates it only while sInstance is empty and
 * runs SetUp. SetUp first calls ChooseGift: a locked car or weapon opening at the current level
 * becomes the gift, otherwise a cash or diamond box chosen by level, and a car is unlocked at
 * once. SetUp then credits the diamonds won, fills the gift and count labels, and wires the three
 * buttons. It either starts the ×N bar for a box or hides it for a weapon, and keeps the buttons
 * off for 1.1 s. Child objects are found by name on first use and cached.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

// FinishLayer's factory, state, gift set-up, button wiring and cached accessors.
public partial class FinishLayer : PopupPanel
{
    /// <summary>
    /// PlayerPrefs flag: 0 until ChooseGift first offers a weapon, then 1, so IsFirstFree can be
    /// true for only one finish per saved profile.
    /// </summary>
    private const string cFirstFreeKey = "FinishLayerFirstFreeWeapon";

    private Action mNextCallback = null;
    private Action mAdsCallback = null;

    // Gift: the level's car or weapon (a StoreTemplate), else a cash or diamond box.
    private StoreTemplate GotCarInfo = null;
    private StoreTemplate GotWeaponInfo = null;
    private bool IsFirstFree = false;
    private bool IsDiamond = false;
    private string BoxTag = "cash";
    private int GiftCashCount = 0;
    private int GiftDiamondCount = 0;
    /// <summary>
    /// Multiplier for the box reward; SetUp starts it at DTNumbers[0], which is 2.
    /// </summary>
    private int GiftAdsTimes = 1;
    private int GainDiamond = 0;
    private int GotFlag = 0;

    // The moving ×N arrow: bands of DTPercentages of the bar width, each starting at DTDegree.
    private Vector3 SavedArrowPosition = Vector3.zero;
    /// <summary>
    /// Worked layout on the 500 px bar: the bands are 125, 100, 50, 100 and 125 px wide, and the ×5
    /// band spans 225–275 px. Each DTDegree entry is the sum of the percentages before it, and all
    /// five arrays must stay the same length.
    /// </summary>
    private int[] DTNumbers = { 2, 3, 5, 3, 2 };
    private float[] DTPercentages = { 0.25f, 0.2f, 0.1f, 0.2f, 0.25f };
    private float[] DTDegree = { 0f, 0.25f, 0.45f, 0.55f, 0.75f };
    /// <summary>
    /// Index-aligned with DTNumbers: the middle ×5 band gets the largest text (1.3) and the yellow
    /// colour, and the two sides mirror each other.
    /// </summary>
    private float[] DTTextScales = { 1f, 1.1f, 1.3f, 1.1f, 1f };
    private Color[] DTColors =
    {
        new Color(0.3f, 0.7f, 1f), new Color(0.3f, 1f, 0.4f), new Color(1f, 0.8f, 0.1f),
        new Color(0.3f, 1f, 0.4f), new Color(0.3f, 0.7f, 1f)
    };

    // adsCallback follows a watched ad straight to the next level; nextCallback ("no thanks") goes there
    // after the interstitial (or the trial offer).
    public static FinishLayer Create(Transform parent, LevelInfoTemplate levelPre, LevelInfoTemplate levelCur, int diamondCount, Action adsCallback, Action nextCallback)
    {
        // When sInstance is already set, every argument is ignored and the existing panel is
        // returned without another SetUp.
        if (sInstance == null)
        {
            sInstance = YHUtils.Instantiate("UI/Prefabs/FinishLayer", parent).AddComponent<FinishLayer>();
            sInstance.GainDiamond = diamondCount;
            sInstance.mNextCallback = nextCallback;
            sInstance.mAdsCallback = adsCallback;
            sInstance.SetUp();
        }
        return sInstance;
    }

    private void SetUp()
    {
        // Must come first: the labels, gift visuals and ×N bar below all read GotCarInfo,
        // GotWeaponInfo, BoxTag and the gift counts it sets.
        ChooseGift();

        GameManager gm = GameManager.getInstance();
        // A diamondCount of zero or less skips both the animation and the credit.
        if (GainDiamond > 0)
        {
            gm.ShowDiamondAdditionAction(GainDiamond, 0.8f, 0.25f);
            gm.AddDiamondCount(GainDiamond, "finish");
        }
        GotFlag = (int)gm.GetGlobalTemplateABTString("FinishGotFlag");

        ccDAdsCountLabel_Text.text = KMHelper.KM(GainDiamond);
        ccDAdsTimesLabel_Text.text = string.Empty;
        Find("FlagCountLabel").GetComponent<Text>().text = string.Format("+{0}", GotFlag);

        // With a weapon gift BoxTag is "weapon" and neither box shows; with a car or no item,
        // exactly one box shows, picked by the level.
        ccGift_cashTransform.gameObject.SetActive(GotWeaponInfo == null && BoxTag == "cash");
        ccGift_diamondTransform.gameObject.SetActive(GotWeaponInfo == null && BoxTag == "diamond");
        // ChooseGift clears the weapon when a car exists, so at most one of the two is set here.
        StoreTemplate item = GotWeaponInfo != null ? GotWeaponInfo : GotCarInfo;
        Find("Gift_item").SetActive(item != null);
        if (item != null)
        {
            Find("Gift_itemIcon").GetComponent<Image>().sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icons, item.Icon);
        }
        // "Go to the garage" is offered only for a got car or weapon.
        GameObject gNext = Find("GNextBtn");
        gNext.SetActive(item != null);
        // The handler is added even when the button is inactive; an inactive object receives no
        // clicks.
        gNext.GetComponent<CustomButton>().onClick += OnGNextBtnClicked;
        ccAdsBtn_CustomButton.onClick += OnAdsBtnClicked;
        ccNoThanksBtn_CustomButton.onClick += OnNoThanksBtnClicked;

        if (GotWeaponInfo == null)
        {
            // The ×N bar's size, on which the bands below are laid out.
            ccDTBg_RectTransform.sizeDelta = new Vector2(500f, 60f);
            GiftAdsTimes = DTNumbers[0];
            // Example: a cash box with GiftCashCount 100 starts at 100 × 2 = 200, shown with "x2".
            ccAdsCountLabel_Text.text = KMHelper.KM((BoxTag == "diamond" ? GiftDiamondCount : GiftCashCount) * GiftAdsTimes);
            ccAdsTimesLabel_Text.text = string.Format("x{0}", GiftAdsTimes);
            InitDynamicTimesLayer();
            // SetUpdate(true) runs the tween on unscaled time, so it plays even while
            // Time.timeScale is 0.
            ccDynamicTimesLayerTransform.DOScale(1f, 0.3f).SetDelay(0.3f).SetEase(Ease.OutBack).SetUpdate(true);
            DoDTArrowAction();
        }
        else
        {
            ccDynamicTimesLayer.SetActive(false);
            ccAdsCountLabel_Text.text = string.Empty;
            ccAdsTimesLabel_Text.text = string.Empty;
        }

        AddFlag(0f);

        // The buttons wait for the diamond and flag count-up (about 1.05 s), which refreshes the scene's
        // labels and must not outlive a scene reload.
        SetButtonsEnable(false);
        DOTween.Sequence().AppendInterval(1.1f).AppendCallback(() =>
        {
            // A destroyed Unity object converts to false, so the callback does nothing if the
            // panel is gone before 1.1 s.
            if (this)
            {
                SetButtonsEnable(true);
            }
        }).SetUpdate(true);
    }

    private void SetButtonsEnable(bool enable)
    {
        ccAdsBtn_CustomButton.setEnable(enable);
        ccNoThanksBtn_CustomButton.setEnable(enable);
        // GNextBtn has no cached accessor, so it goes through Button by name.
        Button("GNextBtn").setEnable(enable);
    }

    // The level's car, else its weapon (OpenLevel == the finished level, still locked) is the gift; otherwise
    // every third level gives a diamond box and the others a cash box. A car still has a box for the ad.
    // The first weapon ever offered is "first free": the ads button equips it for a trial without an ad.
    private void ChooseGift()
    {
        GameManager gm = GameManager.getInstance();
        int level = gm.CurrentLevel;
        foreach (StoreTemplate t in StoreTemplate.Lis())
        {
            if (t.OpenLevel != level)
            {
                continue;
            }
            // Each later locked car at this level overwrites GotCarInfo, so the last one listed
            // wins. The weapon null check keeps the first locked weapon instead.
            if (t.Type == "car" && !CarIndexHelper.IsUnlocked(t.Index))
            {
                GotCarInfo = t;
            }
            else if (t.Type == "weapon" && GotWeaponInfo == null && !CarStuffsHelper.IsUnlocked(t.Slot, t.Index))
            {
                GotWeaponInfo = t;
            }
        }
        // A car wins over a weapon of the same level.
        if (GotCarInfo != null)
        {
            GotWeaponInfo = null;
        }

        GiftCashCount = (int)gm.GetGlobalTemplateABTString("FinishGiftCash");
        GiftDiamondCount = (int)gm.GetGlobalTemplateABTString("FinishGiftDiamond");
        // Levels divisible by 3 get a diamond box: level 6 gets diamond, level 7 gets cash.
        BoxTag = GotWeaponInfo != null ? "weapon" : (level % 3 == 0 ? "diamond" : "cash");

        // ChooseGift has already dropped the weapon on a car level, so a car level never uses up
        // the first-free flag.
        if (GotWeaponInfo != null && PlayerPrefs.GetInt(cFirstFreeKey, 0) == 0)
        {
            IsFirstFree = true;
            PlayerPrefs.SetInt(cFirstFreeKey, 1);
        }
        // A car is won by finishing its level, whatever button is taken.
        if (GotCarInfo != null)
        {
            // GotWeaponInfo is null whenever GotCarInfo is set, so this call unlocks only the car.
            OpenCarOrWeapon();
        }
    }

    private void OpenCarOrWeapon()
    {
        // Each unlock is guarded by IsUnlocked, so calling this again neither unlocks nor reports
        // an item twice.
        if (GotWeaponInfo != null && !CarStuffsHelper.IsUnlocked(GotWeaponInfo.Slot, GotWeaponInfo.Index))
        {
            CarStuffsHelper.Unlock(GotWeaponInfo.Slot, GotWeaponInfo.Index);
            GameManager.getInstance().TrackItemsUnlock("weapon", GotWeaponInfo.key, 0);
        }
        if (GotCarInfo != null && !CarIndexHelper.IsUnlocked(GotCarInfo.Index))
        {
            CarIndexHelper.Unlock(GotCarInfo.Index);
            GameManager.getInstance().TrackItemsUnlock("car", GotCarInfo.key, 0);
        }
    }

    #region object
    private CustomButton mNoThanksBtn_CustomButton = null;
    private CustomButton mAdsBtn_CustomButton = null;
    private Transform mGift_cashTransform = null;
    private Transform mGift_diamondTransform = null;
    private GameObject mDynamicTimesLayer = null;
    private Transform mDynamicTimesLayerTransform = null;
    private Transform mDTBgTransform = null;
    private RectTransform mDTBg_RectTransform = null;
    private Transform mDTBg1Transform = null;
    private RectTransform mDTArrow_RectTransform = null;
    private Text mAdsCountLabel_Text = null;
    private Text mAdsTimesLabel_Text = null;
    private Text mDAdsCountLabel_Text = null;
    private Text mDAdsTimesLabel_Text = null;
    #endregion

    #region property
    /// <summary>
    /// Each accessor below fills its field on first read and returns it until Unity reports the
    /// object destroyed, when it is found again.
    /// </summary>
    public CustomButton ccNoThanksBtn_CustomButton
    {
        get
        {
            if (mNoThanksBtn_CustomButton == null)
            {
                mNoThanksBtn_CustomButton = Button("NoThanksBtn");
            }
            return mNoThanksBtn_CustomButton;
        }
    }
    public CustomButton ccAdsBtn_CustomButton
    {
        get
        {
            if (mAdsBtn_CustomButton == null)
            {
                mAdsBtn_CustomButton = Button("AdsBtn");
            }
            return mAdsBtn_CustomButton;
        }
    }
    public Transform ccGift_cashTransform
    {
        get
        {
            if (mGift_cashTransform == null)
            {
                mGift_cashTransform = Find("Gift_cash").transform;
            }
            return mGift_cashTransform;
        }
    }
    public Transform ccGift_diamondTransform
    {
        get
        {
            if (mGift_diamondTransform == null)
            {
                mGift_diamondTransform = Find("Gift_diamond").transform;
            }
            return mGift_diamondTransform;
        }
    }
    public GameObject ccDynamicTimesLayer
    {
        get
        {
            if (mDynamicTimesLayer == null)
            {
                mDynamicTimesLayer = Find("DynamicTimesLayer");
            }
            return mDynamicTimesLayer;
        }
    }
    public Transform ccDynamicTimesLayerTransform
    {
        get
        {
            if (mDynamicTimesLayerTransform == null)
            {
                mDynamicTimesLayerTransform = ccDynamicTimesLayer.transform;
            }
            return mDynamicTimesLayerTransform;
        }
    }
    public Transform ccDTBgTransform
    {
        get
        {
            if (mDTBgTransform == null)
            {
                // DTBg and DTBg1 are looked up inside DynamicTimesLayer rather than the whole
                // panel, and DTArrow inside DTBg.
                mDTBgTransform = ccDynamicTimesLayer.FindGameObjectByNameInAllChildren("DTBg").transform;
            }
            return mDTBgTransform;
        }
    }
    public RectTransform ccDTBg_RectTransform
    {
        get
        {
            if (mDTBg_RectTransform == null)
            {
                mDTBg_RectTransform = ccDTBgTransform.GetComponent<RectTransform>();
            }
            return mDTBg_RectTransform;
        }
    }
    public Transform ccDTBg1Transform
    {
        get
        {
            if (mDTBg1Transform == null)
            {
                mDTBg1Transform = ccDynamicTimesLayer.FindGameObjectByNameInAllChildren("DTBg1").transform;
            }
            return mDTBg1Transform;
        }
    }
    public RectTransform ccDTArrow_RectTransform
    {
        get
        {
            if (mDTArrow_RectTransform == null)
            {
                mDTArrow_RectTransform = ccDTBgTransform.gameObject.FindGameObjectByNameInAllChildren("DTArrow").GetComponent<RectTransform>();
            }
            return mDTArrow_RectTransform;
        }
    }
    public Text ccAdsCountLabel_Text
    {
        get
        {
            if (mAdsCountLabel_Text == null)
            {
                mAdsCountLabel_Text = Find("AdsCountLabel").GetComponent<Text>();
            }
            return mAdsCountLabel_Text;
        }
    }
    public Text ccAdsTimesLabel_Text
    {
        get
        {
            if (mAdsTimesLabel_Text == null)
            {
                mAdsTimesLabel_Text = Find("AdsTimesLabel").GetComponent<Text>();
            }
            return mAdsTimesLabel_Text;
        }
    }
    public Text ccDAdsCountLabel_Text
    {
        get
        {
            if (mDAdsCountLabel_Text == null)
            {
                mDAdsCountLabel_Text = Find("DAdsCountLabel").GetComponent<Text>();
            }
            return mDAdsCountLabel_Text;
        }
    }
    public Text ccDAdsTimesLabel_Text
    {
        get
        {
            if (mDAdsTimesLabel_Text == null)
            {
                mDAdsTimesLabel_Text = Find("DAdsTimesLabel").GetComponent<Text>();
            }
            return mDAdsTimesLabel_Text;
        }
    }
    #endregion
}
