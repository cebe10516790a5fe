using UnityEngine;

/// <summary>
/// The player's car: the one in use, the trial and unlocks. Kept in PlayerPrefs; the trial lives in
/// GameManager.TrialCarIndex.
/// </summary>
public static class CarIndexHelper
{
    /// <summary>
    /// The car in use (default 1); with includeTrial a trial car wins.
    /// </summary>
    public static int GetUsed(bool includeTrial)
    {
        if (includeTrial && GameManager.getInstance().TrialCarIndex > 0)
        {
            return GameManager.getInstance().TrialCarIndex;
        }
        return PlayerPrefs.GetInt("UsedCar", 1);
    }

    public static void ClearTrial()
    {
        GameManager.getInstance().TrialCarIndex = 0;
    }

    /// <summary>
    /// Car 1 is owned from the start; free-all unlocks everything.
    /// </summary>
    public static bool IsUnlocked(int index)
    {
        return index <= 1 || GameManager.getInstance().IsFreeAll || PlayerPrefs.GetInt("CarUnlock_" + index, 0) == 1;
    }

    public static void Unlock(int index)
    {
        PlayerPrefs.SetInt("CarUnlock_" + index, 1);
        PlayerPrefs.Save();
    }
}
