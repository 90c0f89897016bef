using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Lister : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler, IPointerExitHandler {
    /// <summary>
    /// Public delegates: assigning with = replaces earlier listeners, while += adds one.
    /// </summary>
    public Action<PointerEventData> dragAction;
    public Action<PointerEventData> downAction;
    public Action<PointerEventData> upAction;
    public Action<PointerEventData> exitAction;
}
