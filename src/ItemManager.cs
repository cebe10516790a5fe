using System.Collections.Generic;

/// <summary>
/// Themes and the level count, from the config tables.
/// </summary>
public class ItemManager
{
    public static ItemManager Instance = new ItemManager();

    public List<ThemeTemplate> ThemesInfo = new List<ThemeTemplate>();

    /// <summary>
    /// Levels of all themes together.
    /// </summary>
    public int TotalLevel = 0;

    public void Initialize()
    {
        // Tables get their text before the first lookup, so none is parsed twice.
        ConfigManager.Initialize();
        ThemesInfo = ThemeTemplate.Lis();
        TotalLevel = 0;
        foreach (ThemeTemplate theme in ThemesInfo)
        {
            TotalLevel += theme.LevelsList.Count;
        }
    }
}
