using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game the way the host does, on a clean engine and clean saved progress, and reads what it
/// printed.
/// </summary>
public static class World
{
    private static StringWriter sOut;

    public static void Fresh()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        GameManager.Clear();
        GameScene.sceneMode = GameScene.SceneMode.normal;
        LoadingScene.Loading = false;
        Application.systemLanguage = SystemLanguage.English;
        // The tables load once a process: a new start loads them again, in its language.
        typeof(ConfigManager).GetField("sInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        sOut = new StringWriter();
        Console.SetOut(sOut);
    }

    /// <summary>A fresh start, in English unless a language is given, up to the loaded game scene.</summary>
    public static GameScene Start(int level = 1, SystemLanguage language = SystemLanguage.English)
    {
        Fresh();
        Application.systemLanguage = language;
        if (level != 1)
        {
            PlayerPrefs.SetInt("LevelIndex", level);
        }
        new GameObject("SplashNode").AddComponent<SplashNode>();
        _ = GameApplication.Instance;
        return WaitForScene();
    }

    /// <summary>Runs frames until a scene load has ended and the game scene is up.</summary>
    public static GameScene WaitForScene()
    {
        Frames(1);
        for (int i = 0; i < 600 && (LoadingScene.Loading || GameManager.getInstance().GetGameScene() == null); i++)
        {
            Engine.Step();
        }
        Frames(2);
        return GameManager.getInstance().GetGameScene();
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Step();
        }
    }

    public static void Seconds(float s)
    {
        Frames((int)(s * 60));
    }

    public static string Log
    {
        get { return sOut.ToString(); }
    }

    /// <summary>How often the event was tracked since the last Fresh or ClearLog.</summary>
    public static int Tracked(string eventName)
    {
        return Regex.Matches(Log, @"\[Track\] " + Regex.Escape(eventName) + @"\b").Count;
    }

    public static void ClearLog()
    {
        sOut.GetStringBuilder().Clear();
    }

    /// <summary>Clicks the active object of that name (a path such as "FinishLayer/AdsBtn" works too).</summary>
    public static void Tap(string name)
    {
        GameObject go = Engine.Find(name);
        Assert.True(go != null, "no active object " + name);
        Engine.Press(go, new Vector2(375, 300));
        Engine.Release(go, new Vector2(375, 300));
        Engine.Click(go, new Vector2(375, 300));
        Frames(1);
    }

    /// <summary>The text of the named object's Text.</summary>
    public static string Label(string name)
    {
        return Engine.Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    /// <summary>Whether an active object of that name is up.</summary>
    public static bool Shown(string name)
    {
        return Engine.Find(name) != null;
    }
}
