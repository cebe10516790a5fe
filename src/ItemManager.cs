using System.Collections.Generic;

/// <summary>
/// Themes and the level count, from the config tables.
/// </summary>
public class ItemManager
{
    private static ItemManager sInstance = null;
    public static ItemManager Instance
    {
        get
        {
            // Initialized on first use, so level lookups work before GameApplication starts.
            if (sInstance == null)
            {
                sInstance = new ItemManager();
                sInstance.Initialize();
            }
            return sInstance;
        }
    }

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
