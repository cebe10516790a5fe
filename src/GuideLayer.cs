/*
 * Shows a guide overlay prefab over one UI object and moves that object into the overlay until the
 * object's button is clicked. Create instantiates the prefab under the given parent, attaches this
 * component, stores the target object, its button and an offset, then calls UpdatePanel.
 * UpdatePanel places the overlay at the target, moves the target under the overlay's "UILayer"
 * child and hooks the button. ClosePanel runs on that click: it unhooks itself, returns the target
 * to its recorded parent and destroys the overlay. The cc properties lazily fetch the overlay's
 * own components and its "finger" and "UILayer" descendants on first read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using YHSDK;
using YHSDK4_7;

public class GuideLayer : MonoBehaviour
{
    /// <summary>
    /// none is 0, so challenge is 1.
    /// </summary>
    public enum Type
    {
        none = 0,

        challenge,
    }

    private GameObject mGuideLayer;
    /// <summary>
    /// Each cc property below caches on first read. A destroyed cached object compares equal to
    /// null under Unity's overloaded ==, so the getter fetches it again after destruction.
    /// </summary>
    public GameObject ccGuideLayer
    {
        get
        {
            if (mGuideLayer == null)
            {
                mGuideLayer = this.gameObject;
            }

            return mGuideLayer;
        }
    }
    private Transform mGuideLayerTransform;
    public Transform ccGuideLayerTransform
    {
        get
        {
            if (mGuideLayerTransform == null)
            {
                mGuideLayerTransform = ccGuideLayer.transform;
            }

            return mGuideLayerTransform;
        }
    }
    private RectTransform mGuideLayer_RectTransform;
    public RectTransform ccGuideLayer_RectTransform
    {
        get
        {
            if (mGuideLayer_RectTransform == null)
            {
                mGuideLayer_RectTransform = ccGuideLayer.GetComponent<RectTransform>();
            }

            return mGuideLayer_RectTransform;
        }
    }
    private CanvasRenderer mGuideLayer_CanvasRenderer;
    public CanvasRenderer ccGuideLayer_CanvasRenderer
    {
        get
        {
            if (mGuideLayer_CanvasRenderer == null)
            {
                mGuideLayer_CanvasRenderer = ccGuideLayer.GetComponent<CanvasRenderer>();
            }

            return mGuideLayer_CanvasRenderer;
        }
    }
    private Image mGuideLayer_Image;
    public Image ccGuideLayer_Image
    {
        get
        {
            if (mGuideLayer_Image == null)
            {
                mGuideLayer_Image = ccGuideLayer.GetComponent<Image>();
            }

            return mGuideLayer_Image;
        }
    }
    private GameObject mfinger;
    public GameObject ccfinger
    {
        get
        {
            if (mfinger == null)
            {
                // Found by name among all descendants, so renaming the "finger" child in the
                // prefab also breaks the ccfinger properties built on it.
                mfinger = this.gameObject.FindGameObjectByNameInAllChildren("finger");
            }

            return mfinger;
        }
    }
    private Transform mfingerTransform;
    public Transform ccfingerTransform
    {
        get
        {
            if (mfingerTransform == null)
            {
                mfingerTransform = ccfinger.transform;
            }

            return mfingerTransform;
        }
    }
    private RectTransform mfinger_RectTransform;
    public RectTransform ccfinger_RectTransform
    {
        get
        {
            if (mfinger_RectTransform == null)
            {
                mfinger_RectTransform = ccfinger.GetComponent<RectTransform>();
            }

            return mfinger_RectTransform;
        }
    }
    private CanvasRenderer mfinger_CanvasRenderer;
    public CanvasRenderer ccfinger_CanvasRenderer
    {
        get
        {
            if (mfinger_CanvasRenderer == null)
            {
                mfinger_CanvasRenderer = ccfinger.GetComponent<CanvasRenderer>();
            }

            return mfinger_CanvasRenderer;
        }
    }
    private SkeletonGraphic mfinger_SkeletonGraphic;
    public SkeletonGraphic ccfinger_SkeletonGraphic
    {
        get
        {
            if (mfinger_SkeletonGraphic == null)
            {
                mfinger_SkeletonGraphic = ccfinger.GetComponent<SkeletonGraphic>();
            }

            return mfinger_SkeletonGraphic;
        }
    }
    private GameObject mUILayer;
    public GameObject ccUILayer
    {
        get
        {
            if (mUILayer == null)
            {
                mUILayer = this.gameObject.FindGameObjectByNameInAllChildren("UILayer");
            }

            return mUILayer;
        }
    }
    private Transform mUILayerTransform;
    public Transform ccUILayerTransform
    {
        get
        {
            if (mUILayerTransform == null)
            {
                mUILayerTransform = ccUILayer.transform;
            }

            return mUILayerTransform;
        }
    }
    private RectTransform mUILayer_RectTransform;
    public RectTransform ccUILayer_RectTransform
    {
        get
        {
            if (mUILayer_RectTransform == null)
            {
                mUILayer_RectTransform = ccUILayer.GetComponent<RectTransform>();
            }

            return mUILayer_RectTransform;
        }
    }

    /// <summary>
    /// Holds the one live overlay. Once ClosePanel destroys it, Unity's null comparison treats this
    /// reference as null, so Create can build a new one.
    /// </summary>
    private static GuideLayer sInstance = null;
    private Transform mParent;
    private Transform mFloatObjectParent;
    private GameObject mFloatObject;
    private CustomButton mFloatButton;
    private Vector2 mOffset = Vector2.zero;
    /// <summary>
    /// If an overlay already exists, it is returned unchanged and every argument is ignored, so a
    /// second target passed while a guide is showing is never applied.
    /// </summary>
    public static GuideLayer Create(Transform parent, GameObject floatObject, CustomButton customButton, Vector2 offset)
    {
        if (sInstance == null)
        {
            // AddComponent on an active object runs Awake immediately, so Awake's text pass
            // happens before the fields below are assigned.
            sInstance = YHUtils.Instantiate("UI/Prefabs/GuideLayer", parent).AddComponent<GuideLayer>();
            sInstance.mParent = parent;
            sInstance.mFloatObject = floatObject;
            sInstance.mFloatButton = customButton;
            sInstance.mOffset = offset;            
            sInstance.UpdatePanel();
        }
       
        return sInstance;
    }
    private void Awake()
    {
        // Only Text children whose name begins with "@" are changed. Their text becomes
        // StringTemplate.Tem's text for the full name, "@" included.
        foreach (var item in GetComponentsInChildren<Text>())
        {
            if (item.name.StartsWith("@"))
            {
                item.text = StringTemplate.Tem(item.name).text;
            }
        }
    }
    private void UpdatePanel()
    {
        // The original parent is recorded before the reparent below, so ClosePanel can put the
        // target back.
        RectTransform rt = mFloatObject.GetComponent<RectTransform>();
        mFloatObjectParent = rt.parent;
        mFloatButton.onClick += ClosePanel;
        // The position is copied while the target is still under its original parent. The offset
        // is then added in anchored units, so an offset of (0, 40) sets the overlay 40 units
        // higher than the target.
        transform.position = rt.position;
        (transform as RectTransform).anchoredPosition += mOffset;
        // The Transform.parent setter keeps world position, so the target stays in place on screen
        // while it moves into the overlay's hierarchy.
        rt.parent = YHUtils.FindGameObjectByName(gameObject, "UILayer").transform;
    }
    private void ClosePanel()
    {
        // Unsubscribing first stops a later click from calling ClosePanel on the destroyed
        // overlay.
        mFloatButton.onClick -= ClosePanel;
        // The target must leave the overlay before Destroy. Otherwise it would be destroyed with
        // the overlay as one of its children.
        mFloatObject.transform.parent = mFloatObjectParent;
        Destroy(gameObject);
    }
}
