// The host: it plays Unity's part and no more. It makes the startup scene (a SplashNode object with its
// component, then GameApplication.Instance), runs frames and reads commands on standard input.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    private static Vector2 sPointer = new Vector2(375, 300);

    public static int Main(string[] args)
    {
        new GameObject("SplashNode").AddComponent<SplashNode>();
        _ = GameApplication.Instance;
        Engine.Step();

        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] p = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0 || p[0].StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + string.Join(" ", p));
            if (p[0] == "quit")
            {
                break;
            }
            Run(p);
        }
        // Unity saves PlayerPrefs when the application quits.
        PlayerPrefs.Save();
        return Engine.Errors.Count == 0 ? 0 : 1;
    }

    private static void Run(string[] p)
    {
        if (p[0] == "frames")
        {
            int n = int.Parse(p[1]);
            for (int i = 0; i < n && !Engine.QuitRequested; i++)
            {
                Engine.Step();
            }
            return;
        }
        if (p[0] == "key")
        {
            Engine.SendKeyUp((KeyCode)Enum.Parse(typeof(KeyCode), p[1]));
            Engine.Step();
            return;
        }
        if (p[0] == "focus")
        {
            Engine.SetFocus(p[1] == "on");
            return;
        }
        if (p[0] == "remote")
        {
            // The remote-config params the SDK's server would give; the game reads them when it asks.
            GameApplication.Instance.RemoteConfigJson = string.Join(" ", p, 1, p.Length - 1);
            return;
        }
        if (p[0] == "att")
        {
            // The user's choice for tracking in the device's settings.
            GameApplication.Instance.appTrackingTransparencyEnable = p[1] == "on";
            return;
        }
        if (p[0] == "type")
        {
            // The field as the game scene looks it up: a blank scene makes it at the first look-up.
            GameObject field = YHUtils.FindGameObjectByNameInAllChildren(GameManager.getInstance().GetGameScene().gameObject, p[1]);
            field.GetComponent<InputField>().text = string.Join(" ", p, 2, p.Length - 2);
            return;
        }
        GameObject go = p.Length > 1 ? Engine.Find(p[1], p[0] == "print") : null;
        if (go == null)
        {
            Console.WriteLine("[Host] not found: " + (p.Length > 1 ? p[1] : "(no name)"));
            return;
        }
        if (p.Length > 3)
        {
            sPointer = new Vector2(float.Parse(p[2]), float.Parse(p[3]));
        }
        switch (p[0])
        {
            case "press": Engine.Press(go, sPointer); break;
            case "drag": Engine.Drag(go, sPointer); break;
            case "release": Engine.Release(go, sPointer); break;
            case "tap":
                Engine.Press(go, sPointer);
                Engine.Release(go, sPointer);
                Engine.Click(go, sPointer);
                break;
            case "print":
                string text = "";
                foreach (Text t in go.GetComponentsInChildren<Text>())
                {
                    if (t.gameObject == go)
                    {
                        text = t.text;
                    }
                }
                Console.WriteLine(string.Format("[Host] {0} active={1} text=\"{2}\"", p[1], go.activeInHierarchy, text));
                break;
            default: Console.WriteLine("[Host] unknown command " + p[0]); break;
        }
    }
}
