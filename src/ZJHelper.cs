using System.Globalization;
using UnityEngine;

/// <summary>
/// Cooldown timers kept in PlayerPrefs, and colour parsing.
/// </summary>
public static class ZJHelper
{
    /// <summary>
    /// True when at least the given seconds have passed since SetNowTime(key), or it was never set.
    /// </summary>
    public static bool GetTimeIsOut(string key, float seconds)
    {
        long last;
        if (!long.TryParse(PlayerPrefs.GetString(key, string.Empty), out last))
        {
            return true;
        }
        return GameManager.nowTime - last >= seconds;
    }

    /// <summary>
    /// Stores the current time, in seconds, under the key.
    /// </summary>
    public static void SetNowTime(string key)
    {
        PlayerPrefs.SetString(key, GameManager.nowTime.ToString());
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Parses "RRGGBB", "#RRGGBB" or "#RRGGBBAA"; white when there are fewer than six digits.
    /// </summary>
    public static Color GetColorByString(string color)
    {
        string hex = color == null ? string.Empty : color.Trim().TrimStart('#');
        float[] c = { 1f, 1f, 1f, 1f };
        if (hex.Length < 6)
        {
            return Color.white;
        }
        for (int i = 0; i < 4 && i * 2 + 2 <= hex.Length; i++)
        {
            int v;
            if (int.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
            {
                c[i] = v / 255f;
            }
        }
        return new Color(c[0], c[1], c[2], c[3]);
    }
}
