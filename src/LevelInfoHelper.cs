/// <summary>
/// Level rules.
/// </summary>
public static class LevelInfoHelper
{
    /// <summary>
    /// Bonus levels have LevelType "3".
    /// </summary>
    public static bool IsBonus(LevelInfoTemplate level)
    {
        return level != null && level.LevelType == "3";
    }
}
