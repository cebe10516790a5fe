/*
 * Sets up the running app when its component wakes. Awake records the singleton, fixes the
 * language rule, frame rate, sound key lookups, input and notifications, and hooks ad and
 * remote-parameter callbacks into the game manager. It then sets A/B weights, tracks start-up and,
 * unless StartupScene is empty, shows the splash before loading that scene. Focus changes reset
 * local notifications.
 */
using System;
using UnityEngine;

public class GameApplication : YHApplicationImp
{
    private static GameApplication _instance;
    public static GameApplication Instance
    {
        get
        {
            // With no instance yet, a new GameObject gets this component, and that component's
            // Awake then stores itself in _instance.
            if (_instance == null)
            {
                return new GameObject().AddComponent<GameApplication>();
            }
            return _instance;
        }
    }

    public static string StartupScene = "GameScene";
    protected override void Awake()
    {
        _instance = this;
        base.Awake();

        ConfigManager.onLanguageConvert += (language) =>
        {
            // The incoming argument is overwritten, so the result always comes from the system
            // language, e.g. ChineseSimplified becomes "chinesesimplified" and then "chinese".
            language = Application.systemLanguage.ToString().ToLower();
            if (language == "chinesesimplified")
            {
                language = "chinese";
            }
            return language;
        };

        Application.targetFrameRate = 60;

        SampleSound2D.OnKey2Audio = Sound2DKey2AudioProxy.OnKey2Audio;
        SampleSound2D.OnKey2AudioNoParam = Sound2DKey2AudioProxy.OnKey2AudioNoParam;
        Login();
        Input.multiTouchEnabled = false;
        RegisterLocalNotification();

        ItemManager.Instance.Initialize();

        onADWasClicked += () => {
            GameManager.getInstance().OnADWasClicked();
        };
        onGetRemoteParamsCompleted += () =>
        {
            GameManager.getInstance().RefreshRemoteParams();
        };

        ABTestManager.SetWithWeights(5, 1, 1, 1);

        GameManager.getInstance().Track("melravan_game_init");
        // An empty StartupScene skips both the splash and the scene load; otherwise the scene must
        // hold an object named "SplashNode".
        if (StartupScene != string.Empty)
        {
            GameObject.Find("SplashNode").GetComponent<SplashNode>().Show(() => {
                LoadingScene.GotoScene(StartupScene,"LoadingScene");
            });
        }

    }

    void OnApplicationFocus(bool isFocus)
    {
        // Notifications are cleared on every focus change and are scheduled again only when focus
        // is lost, so they are pending only while the app is in the background.
        ClearAllLocalNotifications();
        if (!isFocus)
        {
            AddCommonLocalNotifications(MessageTemplate.Tem("notify:nextday").text.text, MessageTemplate.Tem("notify:thirdday").text.text, MessageTemplate.Tem("notify:fourthday").text.text);
        }
    }

}
