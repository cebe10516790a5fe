using UnityEngine;

/// <summary>
/// Challenge mode: a run through the "challenge:<n>" levels, then a diamond reward. Kept in PlayerPrefs.
/// </summary>
public class ChallengeManager
{
    public enum State
    {
        none,
        playing,
        rewards
    }

    public static ChallengeManager instance = new ChallengeManager();

    public State state
    {
        get { return (State)PlayerPrefs.GetInt("Challenge_state", 0); }
        set { SetInt("Challenge_state", (int)value); }
    }

    /// <summary>
    /// Zero-based index of the current challenge level.
    /// </summary>
    public int levelIndex
    {
        get { return PlayerPrefs.GetInt("Challenge_levelIndex", 0); }
        set { SetInt("Challenge_levelIndex", value); }
    }

    public int currentLevelfailedTimes
    {
        get { return PlayerPrefs.GetInt("Challenge_failedTimes", 0); }
        set { SetInt("Challenge_failedTimes", value); }
    }

    public int levelCount
    {
        get { return LevelInfoTemplate.Lis("challenge").Count; }
    }

    public LevelInfoTemplate currentLevel
    {
        get { return LevelInfoTemplate.Tem("challenge", levelIndex + 1); }
    }

    /// <summary>
    /// The level the challenge plays as: above the player's level, rising with each stage.
    /// </summary>
    public int levelParam
    {
        get { return GameManager.getInstance().CurrentLevel + levelIndex + 1; }
    }

    public int rewardDiamond
    {
        get { return (int)GameManager.getInstance().GetGlobalTemplateABTString("ChallengeReward"); }
    }

    public void Start()
    {
        levelIndex = 0;
        currentLevelfailedTimes = 0;
        state = State.playing;
    }

    /// <summary>
    /// On to the next level; after the last one the rewards wait (the index stays on the last level).
    /// </summary>
    public void Win()
    {
        currentLevelfailedTimes = 0;
        if (levelIndex + 1 >= levelCount)
        {
            state = State.rewards;
        }
        else
        {
            levelIndex++;
        }
    }

    public void Fail()
    {
        currentLevelfailedTimes++;
    }

    public void TakeRewards()
    {
        if (state != State.rewards)
        {
            return;
        }
        GameManager.getInstance().AddDiamondCount(rewardDiamond, "ChallengeRewards");
        levelIndex = 0;
        state = State.none;
    }

    private static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }
}
