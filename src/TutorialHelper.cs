/*
 * Keeps three first-time tutorial flags in PlayerPrefs, where 1 means done. A key that was never
 * written reads 0 and so counts as not done.
 */
using UnityEngine;

/// <summary>
/// Which first-time tutorials (side weapons, skill, trap) are done. Kept in PlayerPrefs.
/// </summary>
public static class TutorialHelper
{
    public static bool GetLRState()
    {
        return PlayerPrefs.GetInt("Tutorial_LR", 0) == 1;
    }

    public static bool GetTState()
    {
        return PlayerPrefs.GetInt("Tutorial_T", 0) == 1;
    }

    public static bool GetTrapState()
    {
        return PlayerPrefs.GetInt("Tutorial_Trap", 0) == 1;
    }

    public static void SetLRState()
    {
        Done("Tutorial_LR");
    }

    public static void SetTState()
    {
        Done("Tutorial_T");
    }

    public static void SetTrapState()
    {
        Done("Tutorial_Trap");
    }

    private static void Done(string key)
    {
        // Only 1 is ever written here, so no flag can be cleared, and Save writes it out at once.
        PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.Save();
    }
}
