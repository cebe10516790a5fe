using UnityEngine;

/// <summary>
/// When to offer a trial weapon and which one.
/// </summary>
public static class WeaponTrialHelper
{
    private const string kLastPopKey = "WeaponTrialLastPopLevel";

    // A weapon opening up to this many levels ahead may already be tried.
    private const int kOpenLevelMargin = 3;

    /// <summary>
    /// From level 2, and at least 2 levels after the last offer.
    /// </summary>
    public static bool GetCanPop()
    {
        int level = GameManager.getInstance().CurrentLevel;
        return level >= 2 && level - PlayerPrefs.GetInt(kLastPopKey, 0) >= 2;
    }

    /// <summary>
    /// The first locked store weapon opening by the current level plus the margin, or null.
    /// </summary>
    public static StoreTemplate GetWeapon()
    {
        int level = GameManager.getInstance().CurrentLevel;
        foreach (StoreTemplate t in StoreTemplate.Lis())
        {
            if (t.Type == "weapon" && t.OpenLevel <= level + kOpenLevelMargin && !CarStuffsHelper.IsUnlocked(t.Slot, t.Index))
            {
                return t;
            }
        }
        return null;
    }

    public static void SetLastPopLevelIndex()
    {
        PlayerPrefs.SetInt(kLastPopKey, GameManager.getInstance().CurrentLevel);
        PlayerPrefs.Save();
    }
}
