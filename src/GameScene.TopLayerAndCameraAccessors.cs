/*
 * Exposes named nodes of the game scene, and chosen components on them, as lazily cached read-only
 * properties. These cover the skill button, the state, hurt and combo overlays, the cash, diamond,
 * flag and velocity counters, the pop and top UI layers, the camera rig and the map root. Each
 * GameObject property resolves its node through YHUtils.FindGameObjectByNameInAllChildren, passing
 * this object and a literal name, and stores the result in a backing field. Each Transform or
 * component property first reads the matching GameObject property, so a cold first read can run
 * the name lookup and then GetComponent or .transform. After that the cached reference is returned
 * until Unity reports it destroyed or missing, which triggers a fresh lookup; because these
 * getters call Unity APIs, they belong on the main thread.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ALVOFEN.Utils;

public partial class GameScene : SceneBase
{
    /// <summary>
    /// CanvasRenderer of the skill button progress node, reached through ccSkillBtnProgress.
    /// GetComponent returns null when no CanvasRenderer is attached, so in that case every read
    /// calls GetComponent again rather than caching the miss.
    /// </summary>
    public CanvasRenderer ccSkillBtnProgress_CanvasRenderer
    {
        get
        {
            // Unity overloads == for its objects, so a component destroyed after caching also
            // compares equal to null here. It is then fetched again instead of being returned
            // stale.
            if (this.mSkillBtnProgress_CanvasRenderer == null)
            {
                this.mSkillBtnProgress_CanvasRenderer = this.ccSkillBtnProgress.GetComponent<CanvasRenderer>();
            }
            return this.mSkillBtnProgress_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image on the skill button progress node, cached the same way, so every caller that sets fill
    /// or color works on one shared component instance.
    /// </summary>
    public Image ccSkillBtnProgress_Image
    {
        get
        {
            if (this.mSkillBtnProgress_Image == null)
            {
                this.mSkillBtnProgress_Image = this.ccSkillBtnProgress.GetComponent<Image>();
            }
            return this.mSkillBtnProgress_Image;
        }
    }
    /// <summary>
    /// The first read runs the named lookup for "BtnImage2" and caches the result. While the cached
    /// object is alive, a node renamed or replaced later is not picked up, because the lookup is
    /// skipped.
    /// </summary>
    public GameObject ccBtnImage2
    {
        get
        {
            // Unity's bool conversion is false both for a null field and for a destroyed object,
            // so either case leads to a new lookup. If the lookup finds nothing, the field stays
            // empty and the next read searches again.
            if (!mBtnImage2)
            {
                mBtnImage2 = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "BtnImage2");
            }
            return mBtnImage2;
        }
    }
    /// <summary>
    /// Transform of BtnImage2. If ccBtnImage2 yields null, reading .transform below throws instead
    /// of returning null, so callers cannot use this getter to test whether the node exists.
    /// </summary>
    public Transform ccBtnImage2Transform
    {
        get
        {
            if (!mBtnImage2Transform)
            {
                mBtnImage2Transform = ccBtnImage2.transform;
            }
            return mBtnImage2Transform;
        }
    }
    /// <summary>
    /// A GameObject has a single Transform, and GetComponent&lt;RectTransform&gt; returns it when
    /// it is a RectTransform. This getter and ccBtnImage2Transform then hold the same object in two
    /// separate fields.
    /// </summary>
    public RectTransform ccBtnImage2_RectTransform
    {
        get
        {
            // Worked trace: on a cold first read, ccBtnImage2 runs the name lookup, then
            // GetComponent runs, which makes two calls. A second read finds the field set and
            // makes neither call.
            if (this.mBtnImage2_RectTransform == null)
            {
                this.mBtnImage2_RectTransform = this.ccBtnImage2.GetComponent<RectTransform>();
            }
            return this.mBtnImage2_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of BtnImage2. When the node has none, this returns null and each later read
    /// repeats GetComponent.
    /// </summary>
    public CanvasRenderer ccBtnImage2_CanvasRenderer
    {
        get
        {
            if (this.mBtnImage2_CanvasRenderer == null)
            {
                this.mBtnImage2_CanvasRenderer = this.ccBtnImage2.GetComponent<CanvasRenderer>();
            }
            return this.mBtnImage2_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image on BtnImage2. Sprite or color changes made through this reference change the single
    /// component that the node renders.
    /// </summary>
    public Image ccBtnImage2_Image
    {
        get
        {
            if (this.mBtnImage2_Image == null)
            {
                this.mBtnImage2_Image = this.ccBtnImage2.GetComponent<Image>();
            }
            return this.mBtnImage2_Image;
        }
    }
    /// <summary>
    /// Node named "StateLabel", resolved once and then served from its field, like every other
    /// GameObject getter in this class.
    /// </summary>
    public GameObject ccStateLabel
    {
        get
        {
            if (!mStateLabel)
            {
                mStateLabel = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "StateLabel");
            }
            return mStateLabel;
        }
    }
    /// <summary>
    /// Transform of StateLabel. It depends on ccStateLabel, so a cold read of this property can
    /// also trigger that node's lookup.
    /// </summary>
    public Transform ccStateLabelTransform
    {
        get
        {
            if (!mStateLabelTransform)
            {
                mStateLabelTransform = ccStateLabel.transform;
            }
            return mStateLabelTransform;
        }
    }
    /// <summary>
    /// RectTransform of StateLabel for anchoring and sizing. For a UI node it is the same component
    /// that ccStateLabelTransform returns.
    /// </summary>
    public RectTransform ccStateLabel_RectTransform
    {
        get
        {
            if (this.mStateLabel_RectTransform == null)
            {
                this.mStateLabel_RectTransform = this.ccStateLabel.GetComponent<RectTransform>();
            }
            return this.mStateLabel_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of StateLabel; it is null if the node lacks one, and the fetch is then
    /// retried on each read.
    /// </summary>
    public CanvasRenderer ccStateLabel_CanvasRenderer
    {
        get
        {
            if (this.mStateLabel_CanvasRenderer == null)
            {
                this.mStateLabel_CanvasRenderer = this.ccStateLabel.GetComponent<CanvasRenderer>();
            }
            return this.mStateLabel_CanvasRenderer;
        }
    }
    /// <summary>
    /// The component fetched for StateLabel is an Image; this class exposes no Text getter for this
    /// node.
    /// </summary>
    public Image ccStateLabel_Image
    {
        get
        {
            if (this.mStateLabel_Image == null)
            {
                this.mStateLabel_Image = this.ccStateLabel.GetComponent<Image>();
            }
            return this.mStateLabel_Image;
        }
    }
    /// <summary>
    /// Node looked up with the literal "hurtEffect"; the property keeps the same lowercase first
    /// letter as that literal.
    /// </summary>
    public GameObject cchurtEffect
    {
        get
        {
            if (!mhurtEffect)
            {
                mhurtEffect = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "hurtEffect");
            }
            return mhurtEffect;
        }
    }
    /// <summary>
    /// Transform of hurtEffect, cached apart from the RectTransform getter below even when both
    /// resolve to one component.
    /// </summary>
    public Transform cchurtEffectTransform
    {
        get
        {
            if (!mhurtEffectTransform)
            {
                mhurtEffectTransform = cchurtEffect.transform;
            }
            return mhurtEffectTransform;
        }
    }
    /// <summary>
    /// RectTransform of hurtEffect; position or size changes through it act on the same component
    /// as cchurtEffectTransform.
    /// </summary>
    public RectTransform cchurtEffect_RectTransform
    {
        get
        {
            if (this.mhurtEffect_RectTransform == null)
            {
                this.mhurtEffect_RectTransform = this.cchurtEffect.GetComponent<RectTransform>();
            }
            return this.mhurtEffect_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of hurtEffect; it returns null while the node has none, with no caching of
    /// the miss.
    /// </summary>
    public CanvasRenderer cchurtEffect_CanvasRenderer
    {
        get
        {
            if (this.mhurtEffect_CanvasRenderer == null)
            {
                this.mhurtEffect_CanvasRenderer = this.cchurtEffect.GetComponent<CanvasRenderer>();
            }
            return this.mhurtEffect_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image of hurtEffect. Color or alpha changes made through it affect the one component every
    /// caller shares.
    /// </summary>
    public Image cchurtEffect_Image
    {
        get
        {
            if (this.mhurtEffect_Image == null)
            {
                this.mhurtEffect_Image = this.cchurtEffect.GetComponent<Image>();
            }
            return this.mhurtEffect_Image;
        }
    }
    /// <summary>
    /// Node named "combKill". As with every lookup here, the search is started from this scene
    /// object's gameObject.
    /// </summary>
    public GameObject cccombKill
    {
        get
        {
            if (!mcombKill)
            {
                mcombKill = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "combKill");
            }
            return mcombKill;
        }
    }
    /// <summary>
    /// Transform of combKill; it throws on .transform if ccCombKill resolves to null.
    /// </summary>
    public Transform cccombKillTransform
    {
        get
        {
            if (!mcombKillTransform)
            {
                mcombKillTransform = cccombKill.transform;
            }
            return mcombKillTransform;
        }
    }
    /// <summary>
    /// RectTransform of combKill, fetched through GetComponent and stored in its own field.
    /// </summary>
    public RectTransform cccombKill_RectTransform
    {
        get
        {
            if (this.mcombKill_RectTransform == null)
            {
                this.mcombKill_RectTransform = this.cccombKill.GetComponent<RectTransform>();
            }
            return this.mcombKill_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of combKill; each read while it is missing repeats the GetComponent call.
    /// </summary>
    public CanvasRenderer cccombKill_CanvasRenderer
    {
        get
        {
            if (this.mcombKill_CanvasRenderer == null)
            {
                this.mcombKill_CanvasRenderer = this.cccombKill.GetComponent<CanvasRenderer>();
            }
            return this.mcombKill_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image of combKill, taken from the node that cccombKill caches.
    /// </summary>
    public Image cccombKill_Image
    {
        get
        {
            if (this.mcombKill_Image == null)
            {
                this.mcombKill_Image = this.cccombKill.GetComponent<Image>();
            }
            return this.mcombKill_Image;
        }
    }
    /// <summary>
    /// Node named "combKillCount", resolved by its own lookup with the full literal and cached in
    /// its own field. Nothing cached for combKill is reused here.
    /// </summary>
    public GameObject cccombKillCount
    {
        get
        {
            if (!mcombKillCount)
            {
                mcombKillCount = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "combKillCount");
            }
            return mcombKillCount;
        }
    }
    /// <summary>
    /// Transform of combKillCount; a cold read first resolves the node through cccombKillCount.
    /// </summary>
    public Transform cccombKillCountTransform
    {
        get
        {
            if (!mcombKillCountTransform)
            {
                mcombKillCountTransform = cccombKillCount.transform;
            }
            return mcombKillCountTransform;
        }
    }
    /// <summary>
    /// RectTransform of combKillCount, separate from the Transform getter's field but the same
    /// component on a UI node.
    /// </summary>
    public RectTransform cccombKillCount_RectTransform
    {
        get
        {
            if (this.mcombKillCount_RectTransform == null)
            {
                this.mcombKillCount_RectTransform = this.cccombKillCount.GetComponent<RectTransform>();
            }
            return this.mcombKillCount_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of combKillCount, or null when it is absent, with the fetch retried on the
    /// next read.
    /// </summary>
    public CanvasRenderer cccombKillCount_CanvasRenderer
    {
        get
        {
            if (this.mcombKillCount_CanvasRenderer == null)
            {
                this.mcombKillCount_CanvasRenderer = this.cccombKillCount.GetComponent<CanvasRenderer>();
            }
            return this.mcombKillCount_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image of combKillCount. This node is exposed through an Image, not a Text component.
    /// </summary>
    public Image cccombKillCount_Image
    {
        get
        {
            if (this.mcombKillCount_Image == null)
            {
                this.mcombKillCount_Image = this.cccombKillCount.GetComponent<Image>();
            }
            return this.mcombKillCount_Image;
        }
    }
    /// <summary>
    /// Node named "PopLayer". Its getters expose a CanvasGroup in place of the CanvasRenderer and
    /// Image used for the element nodes.
    /// </summary>
    public GameObject ccPopLayer
    {
        get
        {
            if (!mPopLayer)
            {
                mPopLayer = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "PopLayer");
            }
            return mPopLayer;
        }
    }
    /// <summary>
    /// Transform of PopLayer; children added under it become part of that layer's hierarchy.
    /// </summary>
    public Transform ccPopLayerTransform
    {
        get
        {
            if (!mPopLayerTransform)
            {
                mPopLayerTransform = ccPopLayer.transform;
            }
            return mPopLayerTransform;
        }
    }
    /// <summary>
    /// RectTransform of PopLayer, cached from GetComponent on the node ccPopLayer returns.
    /// </summary>
    public RectTransform ccPopLayer_RectTransform
    {
        get
        {
            if (this.mPopLayer_RectTransform == null)
            {
                this.mPopLayer_RectTransform = this.ccPopLayer.GetComponent<RectTransform>();
            }
            return this.mPopLayer_RectTransform;
        }
    }
    /// <summary>
    /// A CanvasGroup's alpha, interactable and blocksRaycasts settings apply to the whole subtree,
    /// so this one reference governs every child of PopLayer. It returns null if no CanvasGroup is
    /// attached.
    /// </summary>
    public CanvasGroup ccPopLayer_CanvasGroup
    {
        get
        {
            if (this.mPopLayer_CanvasGroup == null)
            {
                this.mPopLayer_CanvasGroup = this.ccPopLayer.GetComponent<CanvasGroup>();
            }
            return this.mPopLayer_CanvasGroup;
        }
    }
    /// <summary>
    /// Node named "TopLayer", found by its own lookup and cached independently of PopLayer.
    /// </summary>
    public GameObject ccTopLayer
    {
        get
        {
            if (!mTopLayer)
            {
                mTopLayer = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "TopLayer");
            }
            return mTopLayer;
        }
    }
    /// <summary>
    /// Transform of TopLayer; if ccTopLayer is null, this throws on the .transform access.
    /// </summary>
    public Transform ccTopLayerTransform
    {
        get
        {
            if (!mTopLayerTransform)
            {
                mTopLayerTransform = ccTopLayer.transform;
            }
            return mTopLayerTransform;
        }
    }
    /// <summary>
    /// RectTransform of TopLayer, held in a field separate from ccTopLayerTransform.
    /// </summary>
    public RectTransform ccTopLayer_RectTransform
    {
        get
        {
            if (this.mTopLayer_RectTransform == null)
            {
                this.mTopLayer_RectTransform = this.ccTopLayer.GetComponent<RectTransform>();
            }
            return this.mTopLayer_RectTransform;
        }
    }
    /// <summary>
    /// CanvasGroup of TopLayer. Its settings cascade to all descendants in the same way as
    /// PopLayer's group.
    /// </summary>
    public CanvasGroup ccTopLayer_CanvasGroup
    {
        get
        {
            if (this.mTopLayer_CanvasGroup == null)
            {
                this.mTopLayer_CanvasGroup = this.ccTopLayer.GetComponent<CanvasGroup>();
            }
            return this.mTopLayer_CanvasGroup;
        }
    }
    /// <summary>
    /// Node named "TopTop", which exposes Image-related getters rather than a CanvasGroup.
    /// </summary>
    public GameObject ccTopTop
    {
        get
        {
            if (!mTopTop)
            {
                mTopTop = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "TopTop");
            }
            return mTopTop;
        }
    }
    /// <summary>
    /// Transform of TopTop, resolved through ccTopTop on a cold read.
    /// </summary>
    public Transform ccTopTopTransform
    {
        get
        {
            if (!mTopTopTransform)
            {
                mTopTopTransform = ccTopTop.transform;
            }
            return mTopTopTransform;
        }
    }
    /// <summary>
    /// RectTransform of TopTop, fetched by GetComponent and cached on success.
    /// </summary>
    public RectTransform ccTopTop_RectTransform
    {
        get
        {
            if (this.mTopTop_RectTransform == null)
            {
                this.mTopTop_RectTransform = this.ccTopTop.GetComponent<RectTransform>();
            }
            return this.mTopTop_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of TopTop; it is null if the node has none, and the fetch is then retried on
    /// each read.
    /// </summary>
    public CanvasRenderer ccTopTop_CanvasRenderer
    {
        get
        {
            if (this.mTopTop_CanvasRenderer == null)
            {
                this.mTopTop_CanvasRenderer = this.ccTopTop.GetComponent<CanvasRenderer>();
            }
            return this.mTopTop_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image of TopTop, the one shared instance that all readers of this property receive.
    /// </summary>
    public Image ccTopTop_Image
    {
        get
        {
            if (this.mTopTop_Image == null)
            {
                this.mTopTop_Image = this.ccTopTop.GetComponent<Image>();
            }
            return this.mTopTop_Image;
        }
    }
    /// <summary>
    /// Node named "CashBg", the background paired with CashLabel below. The two are resolved by
    /// separate lookups.
    /// </summary>
    public GameObject ccCashBg
    {
        get
        {
            if (!mCashBg)
            {
                mCashBg = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CashBg");
            }
            return mCashBg;
        }
    }
    /// <summary>
    /// Transform of CashBg; a cold read may trigger the CashBg lookup first.
    /// </summary>
    public Transform ccCashBgTransform
    {
        get
        {
            if (!mCashBgTransform)
            {
                mCashBgTransform = ccCashBg.transform;
            }
            return mCashBgTransform;
        }
    }
    /// <summary>
    /// RectTransform of CashBg for layout, cached after the first successful fetch.
    /// </summary>
    public RectTransform ccCashBg_RectTransform
    {
        get
        {
            if (this.mCashBg_RectTransform == null)
            {
                this.mCashBg_RectTransform = this.ccCashBg.GetComponent<RectTransform>();
            }
            return this.mCashBg_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of CashBg; it is null when absent, with no caching of the miss.
    /// </summary>
    public CanvasRenderer ccCashBg_CanvasRenderer
    {
        get
        {
            if (this.mCashBg_CanvasRenderer == null)
            {
                this.mCashBg_CanvasRenderer = this.ccCashBg.GetComponent<CanvasRenderer>();
            }
            return this.mCashBg_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image of CashBg, shared by every caller.
    /// </summary>
    public Image ccCashBg_Image
    {
        get
        {
            if (this.mCashBg_Image == null)
            {
                this.mCashBg_Image = this.ccCashBg.GetComponent<Image>();
            }
            return this.mCashBg_Image;
        }
    }
    /// <summary>
    /// Node named "CashLabel", cached after its first successful lookup.
    /// </summary>
    public GameObject ccCashLabel
    {
        get
        {
            if (!mCashLabel)
            {
                mCashLabel = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CashLabel");
            }
            return mCashLabel;
        }
    }
    /// <summary>
    /// Transform of CashLabel, which is the same component as its RectTransform when the node is a
    /// UI element.
    /// </summary>
    public Transform ccCashLabelTransform
    {
        get
        {
            if (!mCashLabelTransform)
            {
                mCashLabelTransform = ccCashLabel.transform;
            }
            return mCashLabelTransform;
        }
    }
    /// <summary>
    /// RectTransform of CashLabel, stored separately from ccCashLabelTransform.
    /// </summary>
    public RectTransform ccCashLabel_RectTransform
    {
        get
        {
            if (this.mCashLabel_RectTransform == null)
            {
                this.mCashLabel_RectTransform = this.ccCashLabel.GetComponent<RectTransform>();
            }
            return this.mCashLabel_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of CashLabel, fetched once it exists and retried on each read while it is
    /// missing.
    /// </summary>
    public CanvasRenderer ccCashLabel_CanvasRenderer
    {
        get
        {
            if (this.mCashLabel_CanvasRenderer == null)
            {
                this.mCashLabel_CanvasRenderer = this.ccCashLabel.GetComponent<CanvasRenderer>();
            }
            return this.mCashLabel_CanvasRenderer;
        }
    }
    /// <summary>
    /// UI Text on CashLabel; setting its text property changes the string shown.
    /// GetComponent&lt;Text&gt; returns null if the label uses a different text component, and this
    /// getter then retries on every read.
    /// </summary>
    public Text ccCashLabel_Text
    {
        get
        {
            if (this.mCashLabel_Text == null)
            {
                this.mCashLabel_Text = this.ccCashLabel.GetComponent<Text>();
            }
            return this.mCashLabel_Text;
        }
    }
    /// <summary>
    /// Node named "DiamondBg", the background paired with DiamondLabel and looked up on its own.
    /// </summary>
    public GameObject ccDiamondBg
    {
        get
        {
            if (!mDiamondBg)
            {
                mDiamondBg = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "DiamondBg");
            }
            return mDiamondBg;
        }
    }
    /// <summary>
    /// Transform of DiamondBg, which depends on ccDiamondBg resolving to a live object.
    /// </summary>
    public Transform ccDiamondBgTransform
    {
        get
        {
            if (!mDiamondBgTransform)
            {
                mDiamondBgTransform = ccDiamondBg.transform;
            }
            return mDiamondBgTransform;
        }
    }
    /// <summary>
    /// RectTransform of DiamondBg, cached in its own field.
    /// </summary>
    public RectTransform ccDiamondBg_RectTransform
    {
        get
        {
            if (this.mDiamondBg_RectTransform == null)
            {
                this.mDiamondBg_RectTransform = this.ccDiamondBg.GetComponent<RectTransform>();
            }
            return this.mDiamondBg_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of DiamondBg; it returns null when absent.
    /// </summary>
    public CanvasRenderer ccDiamondBg_CanvasRenderer
    {
        get
        {
            if (this.mDiamondBg_CanvasRenderer == null)
            {
                this.mDiamondBg_CanvasRenderer = this.ccDiamondBg.GetComponent<CanvasRenderer>();
            }
            return this.mDiamondBg_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image of DiamondBg, shared by every caller of this property.
    /// </summary>
    public Image ccDiamondBg_Image
    {
        get
        {
            if (this.mDiamondBg_Image == null)
            {
                this.mDiamondBg_Image = this.ccDiamondBg.GetComponent<Image>();
            }
            return this.mDiamondBg_Image;
        }
    }
    /// <summary>
    /// Node named "DiamondLabel", resolved once and reused afterwards.
    /// </summary>
    public GameObject ccDiamondLabel
    {
        get
        {
            if (!mDiamondLabel)
            {
                mDiamondLabel = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "DiamondLabel");
            }
            return mDiamondLabel;
        }
    }
    /// <summary>
    /// Transform of DiamondLabel, resolved through ccDiamondLabel.
    /// </summary>
    public Transform ccDiamondLabelTransform
    {
        get
        {
            if (!mDiamondLabelTransform)
            {
                mDiamondLabelTransform = ccDiamondLabel.transform;
            }
            return mDiamondLabelTransform;
        }
    }
    /// <summary>
    /// RectTransform of DiamondLabel, the same component as the Transform on a UI node.
    /// </summary>
    public RectTransform ccDiamondLabel_RectTransform
    {
        get
        {
            if (this.mDiamondLabel_RectTransform == null)
            {
                this.mDiamondLabel_RectTransform = this.ccDiamondLabel.GetComponent<RectTransform>();
            }
            return this.mDiamondLabel_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of DiamondLabel, with the fetch retried while it is missing.
    /// </summary>
    public CanvasRenderer ccDiamondLabel_CanvasRenderer
    {
        get
        {
            if (this.mDiamondLabel_CanvasRenderer == null)
            {
                this.mDiamondLabel_CanvasRenderer = this.ccDiamondLabel.GetComponent<CanvasRenderer>();
            }
            return this.mDiamondLabel_CanvasRenderer;
        }
    }
    /// <summary>
    /// UI Text on DiamondLabel. Assigning text through this cached reference updates the visible
    /// counter without a new lookup.
    /// </summary>
    public Text ccDiamondLabel_Text
    {
        get
        {
            if (this.mDiamondLabel_Text == null)
            {
                this.mDiamondLabel_Text = this.ccDiamondLabel.GetComponent<Text>();
            }
            return this.mDiamondLabel_Text;
        }
    }
    /// <summary>
    /// Node named "FlagBg", the background paired with FlagLabel below.
    /// </summary>
    public GameObject ccFlagBg
    {
        get
        {
            if (!mFlagBg)
            {
                mFlagBg = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "FlagBg");
            }
            return mFlagBg;
        }
    }
    /// <summary>
    /// Transform of FlagBg; if ccFlagBg yields null, this throws on .transform.
    /// </summary>
    public Transform ccFlagBgTransform
    {
        get
        {
            if (!mFlagBgTransform)
            {
                mFlagBgTransform = ccFlagBg.transform;
            }
            return mFlagBgTransform;
        }
    }
    /// <summary>
    /// RectTransform of FlagBg, fetched by GetComponent and cached on success.
    /// </summary>
    public RectTransform ccFlagBg_RectTransform
    {
        get
        {
            if (this.mFlagBg_RectTransform == null)
            {
                this.mFlagBg_RectTransform = this.ccFlagBg.GetComponent<RectTransform>();
            }
            return this.mFlagBg_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of FlagBg; it is null when absent.
    /// </summary>
    public CanvasRenderer ccFlagBg_CanvasRenderer
    {
        get
        {
            if (this.mFlagBg_CanvasRenderer == null)
            {
                this.mFlagBg_CanvasRenderer = this.ccFlagBg.GetComponent<CanvasRenderer>();
            }
            return this.mFlagBg_CanvasRenderer;
        }
    }
    /// <summary>
    /// Image of FlagBg, one shared component.
    /// </summary>
    public Image ccFlagBg_Image
    {
        get
        {
            if (this.mFlagBg_Image == null)
            {
                this.mFlagBg_Image = this.ccFlagBg.GetComponent<Image>();
            }
            return this.mFlagBg_Image;
        }
    }
    /// <summary>
    /// Node named "FlagLabel", cached after its first successful lookup.
    /// </summary>
    public GameObject ccFlagLabel
    {
        get
        {
            if (!mFlagLabel)
            {
                mFlagLabel = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "FlagLabel");
            }
            return mFlagLabel;
        }
    }
    /// <summary>
    /// Transform of FlagLabel, resolved through ccFlagLabel.
    /// </summary>
    public Transform ccFlagLabelTransform
    {
        get
        {
            if (!mFlagLabelTransform)
            {
                mFlagLabelTransform = ccFlagLabel.transform;
            }
            return mFlagLabelTransform;
        }
    }
    /// <summary>
    /// RectTransform of FlagLabel, held in a field separate from the Transform getter's.
    /// </summary>
    public RectTransform ccFlagLabel_RectTransform
    {
        get
        {
            if (this.mFlagLabel_RectTransform == null)
            {
                this.mFlagLabel_RectTransform = this.ccFlagLabel.GetComponent<RectTransform>();
            }
            return this.mFlagLabel_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of FlagLabel, with the fetch retried on each read while it is missing.
    /// </summary>
    public CanvasRenderer ccFlagLabel_CanvasRenderer
    {
        get
        {
            if (this.mFlagLabel_CanvasRenderer == null)
            {
                this.mFlagLabel_CanvasRenderer = this.ccFlagLabel.GetComponent<CanvasRenderer>();
            }
            return this.mFlagLabel_CanvasRenderer;
        }
    }
    /// <summary>
    /// UI Text on FlagLabel; it returns null when the node has no Text component.
    /// </summary>
    public Text ccFlagLabel_Text
    {
        get
        {
            if (this.mFlagLabel_Text == null)
            {
                this.mFlagLabel_Text = this.ccFlagLabel.GetComponent<Text>();
            }
            return this.mFlagLabel_Text;
        }
    }
    /// <summary>
    /// Node named "VelocityLabel", resolved by its own lookup.
    /// </summary>
    public GameObject ccVelocityLabel
    {
        get
        {
            if (!mVelocityLabel)
            {
                mVelocityLabel = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "VelocityLabel");
            }
            return mVelocityLabel;
        }
    }
    /// <summary>
    /// Transform of VelocityLabel; a cold read first resolves the node.
    /// </summary>
    public Transform ccVelocityLabelTransform
    {
        get
        {
            if (!mVelocityLabelTransform)
            {
                mVelocityLabelTransform = ccVelocityLabel.transform;
            }
            return mVelocityLabelTransform;
        }
    }
    /// <summary>
    /// RectTransform of VelocityLabel, cached after the first successful fetch.
    /// </summary>
    public RectTransform ccVelocityLabel_RectTransform
    {
        get
        {
            if (this.mVelocityLabel_RectTransform == null)
            {
                this.mVelocityLabel_RectTransform = this.ccVelocityLabel.GetComponent<RectTransform>();
            }
            return this.mVelocityLabel_RectTransform;
        }
    }
    /// <summary>
    /// CanvasRenderer of VelocityLabel; it is null when absent.
    /// </summary>
    public CanvasRenderer ccVelocityLabel_CanvasRenderer
    {
        get
        {
            if (this.mVelocityLabel_CanvasRenderer == null)
            {
                this.mVelocityLabel_CanvasRenderer = this.ccVelocityLabel.GetComponent<CanvasRenderer>();
            }
            return this.mVelocityLabel_CanvasRenderer;
        }
    }
    /// <summary>
    /// UI Text on VelocityLabel. Writing to it each frame reuses the cached reference, so the name
    /// lookup and GetComponent run only once.
    /// </summary>
    public Text ccVelocityLabel_Text
    {
        get
        {
            if (this.mVelocityLabel_Text == null)
            {
                this.mVelocityLabel_Text = this.ccVelocityLabel.GetComponent<Text>();
            }
            return this.mVelocityLabel_Text;
        }
    }
    /// <summary>
    /// Node named "Art3D". Only transforms are exposed for it here, and no UI components.
    /// </summary>
    public GameObject ccArt3D
    {
        get
        {
            if (!mArt3D)
            {
                mArt3D = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "Art3D");
            }
            return mArt3D;
        }
    }
    /// <summary>
    /// Transform of Art3D, reached through the .transform property.
    /// </summary>
    public Transform ccArt3DTransform
    {
        get
        {
            if (!mArt3DTransform)
            {
                mArt3DTransform = ccArt3D.transform;
            }
            return mArt3DTransform;
        }
    }
    /// <summary>
    /// This property returns the same Transform as ccArt3DTransform, reached here through
    /// GetComponent&lt;Transform&gt; and cached in a second field. Either property can be used.
    /// </summary>
    public Transform ccArt3D_Transform
    {
        get
        {
            if (this.mArt3D_Transform == null)
            {
                this.mArt3D_Transform = this.ccArt3D.GetComponent<Transform>();
            }
            return this.mArt3D_Transform;
        }
    }
    /// <summary>
    /// Node named "FollowCamera", resolved by a lookup started from this scene object.
    /// </summary>
    public GameObject ccFollowCamera
    {
        get
        {
            if (!mFollowCamera)
            {
                mFollowCamera = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "FollowCamera");
            }
            return mFollowCamera;
        }
    }
    /// <summary>
    /// Transform of FollowCamera, taken through .transform.
    /// </summary>
    public Transform ccFollowCameraTransform
    {
        get
        {
            if (!mFollowCameraTransform)
            {
                mFollowCameraTransform = ccFollowCamera.transform;
            }
            return mFollowCameraTransform;
        }
    }
    /// <summary>
    /// The same Transform as ccFollowCameraTransform, obtained through GetComponent and stored in
    /// its own field.
    /// </summary>
    public Transform ccFollowCamera_Transform
    {
        get
        {
            if (this.mFollowCamera_Transform == null)
            {
                this.mFollowCamera_Transform = this.ccFollowCamera.GetComponent<Transform>();
            }
            return this.mFollowCamera_Transform;
        }
    }
    /// <summary>
    /// FollowCamera component on the FollowCamera node. If none is attached, this returns null and
    /// GetComponent runs again on the next read.
    /// </summary>
    public FollowCamera ccFollowCamera_FollowCamera
    {
        get
        {
            if (this.mFollowCamera_FollowCamera == null)
            {
                this.mFollowCamera_FollowCamera = this.ccFollowCamera.GetComponent<FollowCamera>();
            }
            return this.mFollowCamera_FollowCamera;
        }
    }
    /// <summary>
    /// Node named "BreathCamera", resolved and cached like the other camera nodes.
    /// </summary>
    public GameObject ccBreathCamera
    {
        get
        {
            if (!mBreathCamera)
            {
                mBreathCamera = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "BreathCamera");
            }
            return mBreathCamera;
        }
    }
    /// <summary>
    /// Transform of BreathCamera, taken through .transform.
    /// </summary>
    public Transform ccBreathCameraTransform
    {
        get
        {
            if (!mBreathCameraTransform)
            {
                mBreathCameraTransform = ccBreathCamera.transform;
            }
            return mBreathCameraTransform;
        }
    }
    /// <summary>
    /// The same Transform as ccBreathCameraTransform, fetched through GetComponent and cached
    /// separately.
    /// </summary>
    public Transform ccBreathCamera_Transform
    {
        get
        {
            if (this.mBreathCamera_Transform == null)
            {
                this.mBreathCamera_Transform = this.ccBreathCamera.GetComponent<Transform>();
            }
            return this.mBreathCamera_Transform;
        }
    }
    /// <summary>
    /// DOTweenAnimation on BreathCamera, the type from the DG.Tweening import. It returns null when
    /// the node has none.
    /// </summary>
    public DOTweenAnimation ccBreathCamera_DOTweenAnimation
    {
        get
        {
            if (this.mBreathCamera_DOTweenAnimation == null)
            {
                this.mBreathCamera_DOTweenAnimation = this.ccBreathCamera.GetComponent<DOTweenAnimation>();
            }
            return this.mBreathCamera_DOTweenAnimation;
        }
    }
    /// <summary>
    /// Node named "ShakeCamera"; this class exposes only its transforms.
    /// </summary>
    public GameObject ccShakeCamera
    {
        get
        {
            if (!mShakeCamera)
            {
                mShakeCamera = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "ShakeCamera");
            }
            return mShakeCamera;
        }
    }
    /// <summary>
    /// Transform of ShakeCamera, taken through .transform.
    /// </summary>
    public Transform ccShakeCameraTransform
    {
        get
        {
            if (!mShakeCameraTransform)
            {
                mShakeCameraTransform = ccShakeCamera.transform;
            }
            return mShakeCameraTransform;
        }
    }
    /// <summary>
    /// The same Transform as ccShakeCameraTransform, reached through GetComponent&lt;Transform&gt;.
    /// </summary>
    public Transform ccShakeCamera_Transform
    {
        get
        {
            if (this.mShakeCamera_Transform == null)
            {
                this.mShakeCamera_Transform = this.ccShakeCamera.GetComponent<Transform>();
            }
            return this.mShakeCamera_Transform;
        }
    }
    /// <summary>
    /// Node named "MainCamera", resolved by name from this scene object.
    /// </summary>
    public GameObject ccMainCamera
    {
        get
        {
            if (!mMainCamera)
            {
                mMainCamera = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "MainCamera");
            }
            return mMainCamera;
        }
    }
    /// <summary>
    /// Transform of MainCamera; if ccMainCamera is null, this throws on .transform.
    /// </summary>
    public Transform ccMainCameraTransform
    {
        get
        {
            if (!mMainCameraTransform)
            {
                mMainCameraTransform = ccMainCamera.transform;
            }
            return mMainCameraTransform;
        }
    }
    /// <summary>
    /// The same Transform as ccMainCameraTransform, cached in a second field.
    /// </summary>
    public Transform ccMainCamera_Transform
    {
        get
        {
            if (this.mMainCamera_Transform == null)
            {
                this.mMainCamera_Transform = this.ccMainCamera.GetComponent<Transform>();
            }
            return this.mMainCamera_Transform;
        }
    }
    /// <summary>
    /// The Camera is taken from the node found by name, not from Camera.main, so it does not depend
    /// on the camera's tag. It returns null if that node has no Camera.
    /// </summary>
    public Camera ccMainCamera_Camera
    {
        get
        {
            if (this.mMainCamera_Camera == null)
            {
                this.mMainCamera_Camera = this.ccMainCamera.GetComponent<Camera>();
            }
            return this.mMainCamera_Camera;
        }
    }
    /// <summary>
    /// Node named "MapRoot", resolved once and then reused.
    /// </summary>
    public GameObject ccMapRoot
    {
        get
        {
            if (!mMapRoot)
            {
                mMapRoot = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "MapRoot");
            }
            return mMapRoot;
        }
    }
    /// <summary>
    /// Transform of MapRoot, taken through .transform.
    /// </summary>
    public Transform ccMapRootTransform
    {
        get
        {
            if (!mMapRootTransform)
            {
                mMapRootTransform = ccMapRoot.transform;
            }
            return mMapRootTransform;
        }
    }
    /// <summary>
    /// The same Transform as ccMapRootTransform, fetched through GetComponent and stored
    /// separately.
    /// </summary>
    public Transform ccMapRoot_Transform
    {
        get
        {
            if (this.mMapRoot_Transform == null)
            {
                this.mMapRoot_Transform = this.ccMapRoot.GetComponent<Transform>();
            }
            return this.mMapRoot_Transform;
        }
    }
    /// <summary>
    /// GameWorldMap component on MapRoot; it is null while not attached, and GetComponent is
    /// retried on each read.
    /// </summary>
    public GameWorldMap ccMapRoot_GameWorldMap
    {
        get
        {
            if (this.mMapRoot_GameWorldMap == null)
            {
                this.mMapRoot_GameWorldMap = this.ccMapRoot.GetComponent<GameWorldMap>();
            }
            return this.mMapRoot_GameWorldMap;
        }
    }
    /// <summary>
    /// Node named "CommonCollider". Only its transforms are exposed here; no collider component
    /// getter is defined for it.
    /// </summary>
    public GameObject ccCommonCollider
    {
        get
        {
            if (!mCommonCollider)
            {
                mCommonCollider = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CommonCollider");
            }
            return mCommonCollider;
        }
    }
    /// <summary>
    /// Transform of CommonCollider, taken through .transform.
    /// </summary>
    public Transform ccCommonColliderTransform
    {
        get
        {
            if (!mCommonColliderTransform)
            {
                mCommonColliderTransform = ccCommonCollider.transform;
            }
            return mCommonColliderTransform;
        }
    }
    /// <summary>
    /// The same Transform as ccCommonColliderTransform, reached through GetComponent and cached in
    /// its own field.
    /// </summary>
    public Transform ccCommonCollider_Transform
    {
        get
        {
            if (this.mCommonCollider_Transform == null)
            {
                this.mCommonCollider_Transform = this.ccCommonCollider.GetComponent<Transform>();
            }
            return this.mCommonCollider_Transform;
        }
    }
    /// <summary>
    /// Node named "road", the one node in this class with only a GameObject getter and no cached
    /// transform or component getters. Callers that need its transform read ccroad.transform
    /// themselves.
    /// </summary>
    public GameObject ccroad
    {
        get
        {
            if (!mroad)
            {
                mroad = ALVOFEN.Utils.YHUtils.FindGameObjectByNameInAllChildren(gameObject, "road");
            }
            return mroad;
        }
    }
}
