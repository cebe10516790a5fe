/*
 * Runs a clickable airdrop gift box that falls from above the screen to a fixed corner spot, with
 * a looping pulse on the box and a spinning light. A static next-show time, shared by every
 * instance and kept across scene reloads, sets how long each fall waits to start. Touching the box
 * pushes that time 120 s ahead, restarts the fall and then calls onClick. The child light, giftTop
 * and giftbox objects, and their components, are found by name once and then cached.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameSceneAirdropGiftbox : MonoBehaviour
{
    /// <summary>
    /// Seconds between appearances, and also the longest delay a fall waits.
    /// </summary>
    private const float cDisplayInterval = 120.0f;
    /// <summary>
    /// Static, so the schedule is kept when the widget is destroyed and created again. Its start
    /// value of 120 puts the first fall about two minutes after app start.
    /// </summary>
    private static float sNextShowTime = cDisplayInterval;
    /// <summary>
    /// Called after the fall has been restarted, on each touch.
    /// </summary>
    public Action onClick = null;

    #region object
    private GameObject mGameSceneAirdropGiftbox = null;
    private Transform mGameSceneAirdropGiftboxTransform = null;
    private RectTransform mGameSceneAirdropGiftbox_RectTransform = null;
    private CanvasGroup mGameSceneAirdropGiftbox_CanvasGroup = null;

    private GameObject mlight = null;
    private Transform mlightTransform = null;
    private RectTransform mlight_RectTransform = null;
    private CanvasRenderer mlight_CanvasRenderer = null;
    private Image mlight_Image = null;

    private GameObject mgiftTop = null;
    private Transform mgiftTopTransform = null;
    private RectTransform mgiftTop_RectTransform = null;
    private CanvasRenderer mgiftTop_CanvasRenderer = null;
    private Image mgiftTop_Image = null;

    private GameObject mgiftbox = null;
    private Transform mgiftboxTransform = null;
    private RectTransform mgiftbox_RectTransform = null;
    private CanvasRenderer mgiftbox_CanvasRenderer = null;
    private Image mgiftbox_Image = null;
    #endregion

    #region property
    /// <summary>
    /// Each cc accessor fills its field on first use and returns the cached value after that. A
    /// destroyed Unity object compares equal to null, so the lookup runs again in that case.
    /// </summary>
    public GameObject ccGameSceneAirdropGiftbox
    {
        get
        {
            if (mGameSceneAirdropGiftbox == null)
            {
                mGameSceneAirdropGiftbox = this.gameObject;
            }
            return mGameSceneAirdropGiftbox;
        }
    }
    public Transform ccGameSceneAirdropGiftboxTransform
    {
        get
        {
            if (mGameSceneAirdropGiftboxTransform == null)
            {
                mGameSceneAirdropGiftboxTransform = ccGameSceneAirdropGiftbox.transform;
            }
            return mGameSceneAirdropGiftboxTransform;
        }
    }
    public RectTransform ccGameSceneAirdropGiftbox_RectTransform
    {
        get
        {
            if (mGameSceneAirdropGiftbox_RectTransform == null)
            {
                mGameSceneAirdropGiftbox_RectTransform = ccGameSceneAirdropGiftbox.GetComponent<RectTransform>();
            }
            return mGameSceneAirdropGiftbox_RectTransform;
        }
    }
    public CanvasGroup ccGameSceneAirdropGiftbox_CanvasGroup
    {
        get
        {
            if (mGameSceneAirdropGiftbox_CanvasGroup == null)
            {
                mGameSceneAirdropGiftbox_CanvasGroup = ccGameSceneAirdropGiftbox.GetComponent<CanvasGroup>();
            }
            return mGameSceneAirdropGiftbox_CanvasGroup;
        }
    }

    public GameObject cclight
    {
        get
        {
            if (mlight == null)
            {
                // Searches all descendants by name, so this prefab needs a child named "light";
                // giftTop and giftbox are found the same way.
                mlight = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "light");
            }
            return mlight;
        }
    }
    public Transform cclightTransform
    {
        get
        {
            if (mlightTransform == null)
            {
                mlightTransform = cclight.transform;
            }
            return mlightTransform;
        }
    }
    public RectTransform cclight_RectTransform
    {
        get
        {
            if (mlight_RectTransform == null)
            {
                mlight_RectTransform = cclight.GetComponent<RectTransform>();
            }
            return mlight_RectTransform;
        }
    }
    public CanvasRenderer cclight_CanvasRenderer
    {
        get
        {
            if (mlight_CanvasRenderer == null)
            {
                mlight_CanvasRenderer = cclight.GetComponent<CanvasRenderer>();
            }
            return mlight_CanvasRenderer;
        }
    }
    public Image cclight_Image
    {
        get
        {
            if (mlight_Image == null)
            {
                mlight_Image = cclight.GetComponent<Image>();
            }
            return mlight_Image;
        }
    }
    public GameObject ccgiftTop
    {
        get
        {
            if (mgiftTop == null)
            {
                mgiftTop = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "giftTop");
            }
            return mgiftTop;
        }
    }
    public Transform ccgiftTopTransform
    {
        get
        {
            if (mgiftTopTransform == null)
            {
                mgiftTopTransform = ccgiftTop.transform;
            }
            return mgiftTopTransform;
        }
    }
    public RectTransform ccgiftTop_RectTransform
    {
        get
        {
            if (mgiftTop_RectTransform == null)
            {
                mgiftTop_RectTransform = ccgiftTop.GetComponent<RectTransform>();
            }
            return mgiftTop_RectTransform;
        }
    }
    public CanvasRenderer ccgiftTop_CanvasRenderer
    {
        get
        {
            if (mgiftTop_CanvasRenderer == null)
            {
                mgiftTop_CanvasRenderer = ccgiftTop.GetComponent<CanvasRenderer>();
            }
            return mgiftTop_CanvasRenderer;
        }
    }
    public Image ccgiftTop_Image
    {
        get
        {
            if (mgiftTop_Image == null)
            {
                mgiftTop_Image = ccgiftTop.GetComponent<Image>();
            }
            return mgiftTop_Image;
        }
    }

    public GameObject ccgiftbox
    {
        get
        {
            if (mgiftbox == null)
            {
                mgiftbox = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "giftbox");
            }
            return mgiftbox;
        }
    }
    public Transform ccgiftboxTransform
    {
        get
        {
            if (mgiftboxTransform == null)
            {
                mgiftboxTransform = ccgiftbox.transform;
            }
            return mgiftboxTransform;
        }
    }
    public RectTransform ccgiftbox_RectTransform
    {
        get
        {
            if (mgiftbox_RectTransform == null)
            {
                mgiftbox_RectTransform = ccgiftbox.GetComponent<RectTransform>();
            }
            return mgiftbox_RectTransform;
        }
    }
    public CanvasRenderer ccgiftbox_CanvasRenderer
    {
        get
        {
            if (mgiftbox_CanvasRenderer == null)
            {
                mgiftbox_CanvasRenderer = ccgiftbox.GetComponent<CanvasRenderer>();
            }
            return mgiftbox_CanvasRenderer;
        }
    }
    public Image ccgiftbox_Image
    {
        get
        {
            if (mgiftbox_Image == null)
            {
                mgiftbox_Image = ccgiftbox.GetComponent<Image>();
            }
            return mgiftbox_Image;
        }
    }
    #endregion

    public static GameSceneAirdropGiftbox Create(Transform parent)
    {
        // AddComponent runs Awake at once when the new object is active, so the taps, loops and
        // first fall are set up by the time Create returns.
        return YHUtils.Instantiate("UI/Prefabs/GameScene/GameSceneAirdropGiftbox", parent).AddComponent<GameSceneAirdropGiftbox>();
    }

    private void Awake()
    {
        // UGUIEvent is added at runtime, so the prefab itself does not need a pointer handler.
        var ugui = this.gameObject.AddComponent<UGUIEvent>();
        ugui.onPointerDown += OnTouchBegin;

        // Both loops run forever on child transforms. The light turns 360° every 2 s, and the
        // Incremental loop keeps the rotation adding up, so it spins without stopping.
        ccgiftboxTransform.DOPunchScale(Vector3.one * 0.15f, 1).SetLoops(-1);
        cclightTransform.DOLocalRotate(new Vector3(0, 0, 360), 2 ,RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        ResetState();
    }

    /// <summary>
    /// Puts the box back at the top and schedules a new fall. DOKill on this transform stops only
    /// the fall tween, not the child loops. Range(-300, 300) with ints gives an x from -300 to 299.
    /// The delay is the time left until sNextShowTime, held between 1 and 120 s: at 10 s after
    /// startup it waits 110 s, and once that time has passed it waits 1 s. When the 6 s linear move
    /// ends, giftTop is hidden.
    /// </summary>
    private void ResetState()
    {
        ccgiftTop.SetActive(true);

        transform.DOKill();
        transform.localPosition = new Vector3(UnityEngine.Random.Range(-300, 300), 1000, 0);
        transform.DOLocalMove(new Vector2(285, -190), 6).SetEase(Ease.Linear).OnComplete(() =>
        {
            ccgiftTop.SetActive(false);
        }).SetDelay(Mathf.Clamp(sNextShowTime - Time.realtimeSinceStartup, 1.0f, cDisplayInterval));
    }

    private void OnTouchBegin(PointerEventData ped)
    {
        // The next show time must be set before ResetState, so the new fall waits the full 120 s;
        // if the order were reversed, the delay would use the old, expired time and clamp to 1 s.
        sNextShowTime = Time.realtimeSinceStartup + cDisplayInterval;

        ResetState();
        if (onClick != null)
        {
            onClick();
        }
    }

    public void Show()
    {
        // Only the GameObject's active state changes; the schedule and the tweens are left alone.
        this.gameObject.SetActive(true);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
}
