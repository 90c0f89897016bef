/*
 * Forwards the EventSystem's pointer down, up, drag and exit events on this object to four
 * assignable delegates, so other code can react by assigning a handler instead of subclassing.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Lister : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler, IPointerExitHandler {
    public Action<PointerEventData> dragAction;
    public Action<PointerEventData> downAction;
    public Action<PointerEventData> upAction;
    public Action<PointerEventData> exitAction;

    public void OnPointerDown(PointerEventData eventData)
    {
        // The null-conditional call turns an event with no handler into a no-op, so assigning only
        // some of the four delegates is fine.
        downAction?.Invoke(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        upAction?.Invoke(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        dragAction?.Invoke(eventData);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        exitAction?.Invoke(eventData);
    }
}
