using System.Globalization;

/// <summary>
/// Short number texts: 999 -> "999", 1200 -> "1.2K", 3400000 -> "3.4M".
/// </summary>
public static class KMHelper
{
    public static string KM(int value)
    {
        if (value >= 1000000)
        {
            return Short(value, 1000000) + "M";
        }
        if (value >= 1000)
        {
            return Short(value, 1000) + "K";
        }
        return value.ToString();
    }

    // One decimal, rounded down, so 999999 stays "999.9K".
    private static string Short(int value, int unit)
    {
        return (value / (unit / 10) / 10f).ToString("0.#", CultureInfo.InvariantCulture);
    }
}
