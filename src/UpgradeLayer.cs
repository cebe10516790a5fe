/*
 * Shows the level and upgrade cost for the front, side and top weapon slots of the host car, and
 * buys one level per click with cash. Create wires each button to OnUpgradeBtnClicked with its
 * slot tag and calls UpdatePanel. UpdatePanel re-reads the stored levels and refreshes each row
 * through RefreshItem. Rows and clicks both use GetWeapon to find the fitted weapon and
 * GetUpgradeCost to price the next level, where -1 means the maximum. A purchase raises the host's
 * weapon levels, resets its HP display and calls UpdatePanel again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Home-screen weapon upgrades for the FR, LR and T slots, paid in cash.
/// </summary>
public class UpgradeLayer : PopupPanel
{
    /// <summary>
    /// These start at 1 and are replaced by the stored levels on every UpdatePanel.
    /// </summary>
    public int WeaponLevelFR = 1;
    public int WeaponLevelLR = 1;
    public int WeaponLevelT = 1;

    private GameScene mScene;
    private CarHost mHost;
    /// <summary>
    /// Both callbacks are invoked without a null check, so Create must be given non-null actions.
    /// </summary>
    private Action mOnWeaponLevelUp;
    private Action<string> mOnClickMaxWeaponItem;

    private CustomButton mFRBtn_CustomButton;
    private CustomButton mLRBtn_CustomButton;
    private CustomButton mTBtn_CustomButton;
    private Text mFRLevelLabel_Text;
    private Text mLRLevelLabel_Text;
    private Text mTLevelLabel_Text;
    private Text mFRCostLabel_Text;
    private Text mLRCostLabel_Text;
    private Text mTCostLabel_Text;

    public CustomButton ccFRBtn_CustomButton
    {
        get
        {
            if (mFRBtn_CustomButton == null)
                mFRBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "FRBtn").GetComponent<CustomButton>();
            return mFRBtn_CustomButton;
        }
    }
    public CustomButton ccLRBtn_CustomButton
    {
        get
        {
            if (mLRBtn_CustomButton == null)
                mLRBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "LRBtn").GetComponent<CustomButton>();
            return mLRBtn_CustomButton;
        }
    }
    public CustomButton ccTBtn_CustomButton
    {
        get
        {
            if (mTBtn_CustomButton == null)
                mTBtn_CustomButton = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TBtn").GetComponent<CustomButton>();
            return mTBtn_CustomButton;
        }
    }
    public Text ccFRLevelLabel_Text
    {
        get
        {
            if (mFRLevelLabel_Text == null)
                mFRLevelLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "FRLevelLabel").GetComponent<Text>();
            return mFRLevelLabel_Text;
        }
    }
    public Text ccLRLevelLabel_Text
    {
        get
        {
            if (mLRLevelLabel_Text == null)
                mLRLevelLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "LRLevelLabel").GetComponent<Text>();
            return mLRLevelLabel_Text;
        }
    }
    public Text ccTLevelLabel_Text
    {
        get
        {
            if (mTLevelLabel_Text == null)
                mTLevelLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TLevelLabel").GetComponent<Text>();
            return mTLevelLabel_Text;
        }
    }
    public Text ccFRCostLabel_Text
    {
        get
        {
            if (mFRCostLabel_Text == null)
                mFRCostLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "FRCostLabel").GetComponent<Text>();
            return mFRCostLabel_Text;
        }
    }
    public Text ccLRCostLabel_Text
    {
        get
        {
            if (mLRCostLabel_Text == null)
                mLRCostLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "LRCostLabel").GetComponent<Text>();
            return mLRCostLabel_Text;
        }
    }
    public Text ccTCostLabel_Text
    {
        get
        {
            if (mTCostLabel_Text == null)
                mTCostLabel_Text = YHUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TCostLabel").GetComponent<Text>();
            return mTCostLabel_Text;
        }
    }

    public static UpgradeLayer Create(GameScene scene, Transform parent, CarHost host, Action onWeaponLevelUp, Action<string> onClickMaxWeaponItem)
    {
        UpgradeLayer layer = YHUtils.Instantiate("UI/Prefabs/UpgradeLayer", parent).AddComponent<UpgradeLayer>();
        layer.mScene = scene;
        layer.mHost = host;
        layer.mOnWeaponLevelUp = onWeaponLevelUp;
        layer.mOnClickMaxWeaponItem = onClickMaxWeaponItem;
        layer.ccFRBtn_CustomButton.onClick += () => layer.OnUpgradeBtnClicked("FR");
        layer.ccLRBtn_CustomButton.onClick += () => layer.OnUpgradeBtnClicked("LR");
        layer.ccTBtn_CustomButton.onClick += () => layer.OnUpgradeBtnClicked("T");
        // Runs once here so the rows are filled as soon as the layer is created.
        layer.UpdatePanel();
        return layer;
    }

    public void UpdatePanel()
    {
        WeaponLevelFR = CarStuffsHelper.GetWeaponLevel("FR");
        WeaponLevelLR = CarStuffsHelper.GetWeaponLevel("LR");
        WeaponLevelT = CarStuffsHelper.GetWeaponLevel("T");
        RefreshItem("FR", WeaponLevelFR, ccFRBtn_CustomButton, ccFRLevelLabel_Text, ccFRCostLabel_Text);
        RefreshItem("LR", WeaponLevelLR, ccLRBtn_CustomButton, ccLRLevelLabel_Text, ccLRCostLabel_Text);
        RefreshItem("T", WeaponLevelT, ccTBtn_CustomButton, ccTLevelLabel_Text, ccTCostLabel_Text);
    }

    private void RefreshItem(string type, int level, CustomButton btn, Text levelLabel, Text costLabel)
    {
        WeaponTemplate weapon = GetWeapon(type);
        // A car without a weapon in this slot has nothing to upgrade.
        btn.gameObject.SetActive(weapon != null);
        if (weapon == null)
        {
            return;
        }
        int cost = GetUpgradeCost(weapon, level);
        levelLabel.text = string.Format("Lv.{0}", level);
        // A negative cost marks the max level; any other cost is formatted by KMHelper.KM.
        costLabel.text = cost < 0 ? "MAX" : KMHelper.KM(cost);
    }

    /// <summary>
    /// The weapon in use in a slot ("FR" reads the front weapon, "LR" the left one, "T" the top).
    /// </summary>
    private WeaponTemplate GetWeapon(string type)
    {
        // Any type other than "FR" or "LR" reads the top slot.
        int idx = type == "FR" ? CarStuffsHelper.GetUsedFR() : type == "LR" ? CarStuffsHelper.GetUsedLR() : CarStuffsHelper.GetUsedT();
        // The key joins the car key, "_W", the slot's first letter and the index padded to four
        // digits. For example, car key "car01", type "LR" and index 5 give "car01_WL0005".
        CarStuffTemplate tem = CarStuffTemplate.Tem(string.Format("{0}_W{1}{2:D4}", mHost.mCarTemplate.key, type[0], idx));
        return tem == null ? null : tem.Weapon;
    }

    /// <summary>
    /// Cash to go from level to level + 1: entry [level - 1] of the comma list; -1 at the max level
    /// (the count of HP entries).
    /// </summary>
    private static int GetUpgradeCost(WeaponTemplate weapon, int level)
    {
        // Example: costs "50,80" and HP "100,150,200" give a max level of 3. Level 1 costs 50,
        // level 2 costs 80, and level 3 returns -1.
        string[] costs = GameManager.getInstance().GetWeaponTemplateUpgradeCost(weapon).Split(',');
        int maxLevel = GameManager.getInstance().GetWeaponTemplateHP(weapon).Split(',').Length;
        // Checking the cost count as well gives -1 when the cost list is shorter than the HP list
        // instead of indexing past it. A non-numeric entry makes int.Parse throw.
        if (level < 1 || level >= maxLevel || level > costs.Length)
        {
            return -1;
        }
        return int.Parse(costs[level - 1]);
    }

    private void OnUpgradeBtnClicked(string type)
    {
        GameManager gm = GameManager.getInstance();
        WeaponTemplate weapon = GetWeapon(type);
        if (weapon == null)
        {
            return;
        }
        // The level is read from storage again, not from the fields, so a click prices whatever
        // level is stored at that moment.
        int level = CarStuffsHelper.GetWeaponLevel(type);
        int cost = GetUpgradeCost(weapon, level);
        if (cost < 0)
        {
            // At the max level no cash is taken, and the caller decides what to show for that
            // slot.
            mOnClickMaxWeaponItem(type);
            return;
        }
        if (gm.GetCashCount() < cost)
        {
            // Without enough cash a tip shows the "@10003" text and nothing else changes.
            Tips.Show(StringTemplate.Tem("@10003").text);
            return;
        }
        gm.AddCashCount(-cost, "WeaponLevelUp");
        if (type == "FR")
        {
            // The FR slot covers front and rear, so both rise. LR raises left and right, and any
            // other type raises the top.
            mHost.AddWeaponLevelFront();
            mHost.AddWeaponLevelRear();
        }
        else if (type == "LR")
        {
            mHost.AddWeaponLevelLeft();
            mHost.AddWeaponLevelRight();
        }
        else
        {
            mHost.AddWeaponLevelTop();
        }
        // Reports the move from the level read above to the next one, along with its cash cost.
        gm.TrackWeaponLevelUp("home", weapon.key, level, level + 1, "cash", cost);
        mScene.RefreshCurrencyCount();
        // TotalHP is set to the HP after the upgrade, and the scene's HP label shows it rounded to
        // a whole number.
        mHost.TotalHP = mHost.HP;
        mScene.ccHPLabel_Text.text = string.Format("{0:F0}", mHost.HP);
        mOnWeaponLevelUp();
        // Re-reads the stored levels so the row shows the new level and the next price.
        UpdatePanel();
    }
}
