/*
 * A popup that shows a weapon's atlas icon and unlock cost from a StoreTemplate row. It reports an
 * unlock event with zero spent as soon as it is built. The go button runs the caller's action and
 * then hides the panel, while the close button only hides it. Create starts no show tween, so the
 * panel appears as the prefab is instantiated.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a weapon that is opened but still locked; "GoBtn" leads to the garage.
/// </summary>
public class NewWeaponLayer : PopupPanel
{
    private CustomButton mGoBtn_CustomButton;
    private CustomButton mCloseBtn_CustomButton;
    private Image mWeaponIcon_Image;
    private Text mCostLabel_Text;

    /// <summary>
    /// Each cc getter finds its child by name on first use and then reuses the cached component.
    /// </summary>
    public CustomButton ccGoBtn_CustomButton
    {
        get
        {
            if (mGoBtn_CustomButton == null)
                mGoBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "GoBtn").GetComponent<CustomButton>();
            return mGoBtn_CustomButton;
        }
    }
    public CustomButton ccCloseBtn_CustomButton
    {
        get
        {
            if (mCloseBtn_CustomButton == null)
                mCloseBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "CloseBtn").GetComponent<CustomButton>();
            return mCloseBtn_CustomButton;
        }
    }
    public Image ccWeaponIcon_Image
    {
        get
        {
            if (mWeaponIcon_Image == null)
                mWeaponIcon_Image = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "WeaponIcon").GetComponent<Image>();
            return mWeaponIcon_Image;
        }
    }
    public Text ccCostLabel_Text
    {
        get
        {
            if (mCostLabel_Text == null)
                mCostLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "CostLabel").GetComponent<Text>();
            return mCostLabel_Text;
        }
    }

    public static NewWeaponLayer Create(Transform parent, StoreTemplate weapon, Action onGo)
    {
        NewWeaponLayer layer = YHUtils.Instantiate("UI/Prefabs/NewWeaponLayer", parent).AddComponent<NewWeaponLayer>();
        // The icon name in the row must exist in the Icons atlas for the sprite to be found.
        layer.ccWeaponIcon_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Icons, weapon.Icon);
        // The cost is shown as a plain integer string, not shortened through KMHelper.
        layer.ccCostLabel_Text.text = weapon.UnlockCost.ToString();
        // Opened (its level is reached) but not bought yet, so nothing is spent.
        GameManager.getInstance().TrackItemsUnlock("weapon", weapon.key, 0);
        // onGo runs before Hide, so the caller acts while the panel still exists. Hide then fades
        // the panel out and destroys it.
        layer.ccGoBtn_CustomButton.onClick += () =>
        {
            onGo();
            layer.Hide();
        };
        // Closing skips onGo entirely.
        layer.ccCloseBtn_CustomButton.onClick += layer.Hide;
        return layer;
    }
}
