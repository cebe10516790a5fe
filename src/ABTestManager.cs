using UnityEngine;

/// <summary>
/// A/B test group ("A", "B", "C", ...), picked once by weight and kept in PlayerPrefs.
/// </summary>
public static class ABTestManager
{
    private const string kKey = "ABTestGroup";

    public static string abtValue = "A";

    /// <summary>
    /// Keeps the saved group; on the first run picks group i with chance weights[i] / sum.
    /// </summary>
    public static void SetWithWeights(params int[] weights)
    {
        abtValue = PlayerPrefs.GetString(kKey, string.Empty);
        if (abtValue != string.Empty)
        {
            return;
        }
        int total = 0;
        foreach (int w in weights)
        {
            total += w;
        }
        int pick = Random.Range(0, total);
        int group = 0;
        while (group < weights.Length - 1 && pick >= weights[group])
        {
            pick -= weights[group];
            group++;
        }
        abtValue = ((char)('A' + group)).ToString();
        PlayerPrefs.SetString(kKey, abtValue);
        PlayerPrefs.Save();
    }

    public static string Get()
    {
        return abtValue;
    }
}
