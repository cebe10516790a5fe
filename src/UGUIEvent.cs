/*
 * Passes the event system's pointer-down, drag and pointer-up calls on this object to public
 * delegates that other code assigns.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Forwards press, drag and release on its object to the handlers.
/// </summary>
public class UGUIEvent : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public Action<PointerEventData> onPointerDown;
    public Action<PointerEventData> onDrag;
    public Action<PointerEventData> onPointerUp;

    public void OnPointerDown(PointerEventData eventData)
    {
        // A handler left null means the event is dropped, and the same check guards the other two.
        if (onPointerDown != null)
        {
            onPointerDown(eventData);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(eventData);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onPointerUp != null)
        {
            onPointerUp(eventData);
        }
    }
}
