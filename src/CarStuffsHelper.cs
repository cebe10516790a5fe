using System;
using UnityEngine;

/// <summary>
/// The player's weapons per slot (0 "FR" front/rear, 1 "LR" left/right, 2 "T" top): the one in
/// use, the trial, levels and unlocks. Kept in PlayerPrefs; the trial lives in GameManager.
/// </summary>
public static class CarStuffsHelper
{
    private static readonly string[] sTypes = { "FR", "LR", "T" };

    public static int GetUsedFR()
    {
        return GetUsed(0);
    }

    public static int GetUsedLR()
    {
        return GetUsed(1);
    }

    public static int GetUsedT()
    {
        return GetUsed(2);
    }

    /// <summary>
    /// A trial weapon in the slot wins over the saved one (default 1).
    /// </summary>
    private static int GetUsed(int slot)
    {
        GameManager gm = GameManager.getInstance();
        if (gm.TrialWeaponIndex > 0 && gm.TrialWeaponSlot == slot)
        {
            return gm.TrialWeaponIndex;
        }
        return PlayerPrefs.GetInt("UsedWeapon_" + slot, 1);
    }

    /// <summary>
    /// "FR_LR_T" indexes, e.g. "1_2_1".
    /// </summary>
    public static string GetUsedAll()
    {
        return string.Format("{0}_{1}_{2}", GetUsedFR(), GetUsedLR(), GetUsedT());
    }

    public static void SetTrial(int slot, int index)
    {
        GameManager.getInstance().TrialWeaponSlot = slot;
        GameManager.getInstance().TrialWeaponIndex = index;
    }

    public static void ClearTrial()
    {
        GameManager.getInstance().TrialWeaponSlot = 0;
        GameManager.getInstance().TrialWeaponIndex = 0;
    }

    /// <summary>
    /// The first store weapon of the slot type that is open at the current level but still locked.
    /// </summary>
    public static StoreTemplate GetOpenButLock(string type)
    {
        int slot = Array.IndexOf(sTypes, type);
        foreach (StoreTemplate t in StoreTemplate.Lis())
        {
            if (t.Type == "weapon" && t.Slot == slot && t.OpenLevel <= GameManager.getInstance().CurrentLevel && !IsUnlocked(slot, t.Index))
            {
                return t;
            }
        }
        return null;
    }

    /// <summary>
    /// Upgrade level of a slot type ("FR", "LR", "T"), default 1.
    /// </summary>
    public static int GetWeaponLevel(string type)
    {
        return PlayerPrefs.GetInt("WeaponLevel_" + type, 1);
    }

    public static void SetWeaponLevel(string type, int level)
    {
        PlayerPrefs.SetInt("WeaponLevel_" + type, level);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Index 1 of each slot is owned from the start; free-all unlocks everything.
    /// </summary>
    public static bool IsUnlocked(int slot, int index)
    {
        return index <= 1 || GameManager.getInstance().IsFreeAll || PlayerPrefs.GetInt(string.Format("WeaponUnlock_{0}_{1}", slot, index), 0) == 1;
    }

    public static void Unlock(int slot, int index)
    {
        PlayerPrefs.SetInt(string.Format("WeaponUnlock_{0}_{1}", slot, index), 1);
        PlayerPrefs.Save();
    }
}
