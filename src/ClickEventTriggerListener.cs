using SLua;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Relays a click on its UI object, with the click position, to the delegate set from Lua or C#.
/// </summary>
[CustomLuaClass]
public class ClickEventTriggerListener : MonoBehaviour, IPointerClickHandler
{
    public delegate void ClickEventDelegate(float x, float y);

    /// <summary>
    /// A single field, so assigning it replaces any earlier handler instead of adding one.
    /// </summary>
    public ClickEventDelegate onClick;

    public bool touchEnable = true;

    /// <summary>
    /// Reuses an existing listener, so repeated calls never stack several on one object.
    /// </summary>
    public static ClickEventTriggerListener Get(Transform t)
    {
        ClickEventTriggerListener listener = t.gameObject.GetComponent<ClickEventTriggerListener>();
        if (listener == null)
        {
            listener = t.gameObject.AddComponent<ClickEventTriggerListener>();
        }
        return listener;
    }

    public void SetTouchEnable(bool val)
    {
        touchEnable = val;
    }

    public virtual void OnPointerClick(PointerEventData eventData)
    {
        if (touchEnable && null != onClick)
        {
            onClick(eventData.position.x, eventData.position.y);
        }
    }
}
