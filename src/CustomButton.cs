using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A button: a click calls onClick while it is enabled.
/// </summary>
public class CustomButton : MonoBehaviour, IPointerClickHandler
{
    public Action onClick;

    private bool mEnable = true;

    public void setEnable(bool enable)
    {
        mEnable = enable;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (mEnable && onClick != null)
        {
            onClick();
        }
    }
}
