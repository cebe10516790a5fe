/*
 * Both buttons lead to Close, which disables both buttons, runs the chosen callback (resume or
 * restart), and then hides the panel.
 */
using System;
using UnityEngine;

// The pause popup. GameScene has already stopped time; PopupPanel's tweens run on unscaled time.
public class GameSetting : PopupPanel
{
    private Action mOnRestart = null;
    private Action mOnResume = null;

    public static GameSetting Create(Transform parent, Action onRestart, Action onResume)
    {
        GameSetting panel = YHUtils.Instantiate("UI/Prefabs/GameSetting", parent).AddComponent<GameSetting>();
        panel.mOnRestart = onRestart;
        panel.mOnResume = onResume;
        panel.Button("ResumeBtn").onClick += () => panel.Close(panel.mOnResume);
        panel.Button("RestartBtn").onClick += () => panel.Close(panel.mOnRestart);
        return panel;
    }

    /// <summary>
    /// Disabling both buttons makes the first choice final, so the other callback can never fire as
    /// well.
    /// </summary>
    private void Close(Action callback)
    {
        Button("ResumeBtn").setEnable(false);
        Button("RestartBtn").setEnable(false);
        callback();
        Hide();
    }
}
