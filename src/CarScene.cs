/*
 * Builds the garage view. Awake registers this scene with GameManager, sets the game scene to
 * null, hooks the back button, spawns the car in use on the CarRoot map, holds it static in its
 * idle action and shows its HP. Each cc property finds its child by name on first use and caches
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage: shows the car in use (with its weapons) on its own map, HP not scaled by HPScale.
/// BackBtn returns to the game scene.
/// </summary>
public class CarScene : SceneBase
{
    private GameWorldMap mCarRoot_GameWorldMap;
    private CustomButton mBackBtn_CustomButton;
    private Text mHPLabel_Text;
    public CarHost mHost;

    public GameWorldMap ccCarRoot_GameWorldMap
    {
        get
        {
            // The lookup runs again whenever the cache compares equal to null, which includes
            // after the found object is destroyed.
            if (mCarRoot_GameWorldMap == null)
                mCarRoot_GameWorldMap = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "CarRoot").GetComponent<GameWorldMap>();
            return mCarRoot_GameWorldMap;
        }
    }
    public CustomButton ccBackBtn_CustomButton
    {
        get
        {
            if (mBackBtn_CustomButton == null)
                mBackBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "BackBtn").GetComponent<CustomButton>();
            return mBackBtn_CustomButton;
        }
    }
    public Text ccHPLabel_Text
    {
        get
        {
            if (mHPLabel_Text == null)
                mHPLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(gameObject, "HPLabel").GetComponent<Text>();
            return mHPLabel_Text;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        GameManager.getInstance().SetCarScene(this);
        GameManager.getInstance().SetGameScene(null);
        ccBackBtn_CustomButton.onClick += OnBackBtnClicked;

        // Trial cars are ignored here. The index is zero-padded to four digits, so car 3 loads
        // template "0003".
        mHost = CarHost.Create(HostTemplate.Tem(string.Format("{0:D4}", CarIndexHelper.GetUsed(false))), ccCarRoot_GameWorldMap);
        mHost.ToStatic(0);
        mHost.DoIdleAction();
        // F0 rounds to a whole number, so 152.6 shows as "153".
        ccHPLabel_Text.text = string.Format("{0:F0}", mHost.HP);
    }

    private void OnBackBtnClicked()
    {
        GameScene.Enter(GameScene.SceneMode.normal);
    }
}
