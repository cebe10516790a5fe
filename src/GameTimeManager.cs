using UnityEngine;

/// <summary>
/// Times a level run (real seconds).
/// </summary>
public class GameTimeManager
{
    private static GameTimeManager sInstance = null;
    public static GameTimeManager getInstance()
    {
        if (sInstance == null)
        {
            sInstance = new GameTimeManager();
        }
        return sInstance;
    }

    private float mStartTime = 0f;
    private bool mRunning = false;

    public void StartTimer()
    {
        mStartTime = Time.realtimeSinceStartup;
        mRunning = true;
    }

    /// <summary>
    /// Seconds since StartTimer; 0 when no timer runs.
    /// </summary>
    public float GetLevelTime()
    {
        return mRunning ? Time.realtimeSinceStartup - mStartTime : 0f;
    }

    public void EndTimer()
    {
        mRunning = false;
    }
}
