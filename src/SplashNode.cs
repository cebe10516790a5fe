using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The splash screen of the startup scene.
/// </summary>
public class SplashNode : MonoBehaviour
{
    /// <summary>
    /// Shows the splash for about a second, then hides it and calls done.
    /// </summary>
    public void Show(Action done)
    {
        gameObject.SetActive(true);
        DOTween.Sequence().AppendInterval(1f).AppendCallback(() =>
        {
            gameObject.SetActive(false);
            done();
        }).SetUpdate(true);
    }
}
