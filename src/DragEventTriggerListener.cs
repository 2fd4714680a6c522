/*
 * Passes the UI event system's begin-drag, drag and end-drag events to delegates as screen x and y
 * values, and is exported to Lua through SLua. touchEnable gates all three callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using SLua;

[SLua.CustomLuaClass]
public class DragEventTriggerListener : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler 
{
	public delegate void EventPosDelegate(float x,float y);
	public EventPosDelegate onDragBegin;
	public EventPosDelegate onDragEnd;
	public EventPosDelegate onDrag;
	public bool touchEnable = true;

    public static DragEventTriggerListener Get(Transform t)
	{
		DragEventTriggerListener listener = t.gameObject.GetComponent<DragEventTriggerListener>();
		// The component is added only when missing, so repeated calls on one transform return the
		// same instance and keep any delegates already set.
		if (listener == null) listener = t.gameObject.AddComponent<DragEventTriggerListener>();
		return listener;
	}

    public void SetTouchEnable(bool val)
    {
        touchEnable = val;
    }

    public virtual void OnBeginDrag(PointerEventData eventData)
	{
        // A delegate left null is skipped, so callers can assign any subset of the three.
        if (touchEnable && onDragBegin != null) onDragBegin(eventData.position.x, eventData.position.y);
    }

	public virtual void OnEndDrag(PointerEventData eventData)
	{
        if (touchEnable && onDragEnd != null) onDragEnd(eventData.position.x, eventData.position.y);
    }

	public virtual void OnDrag(PointerEventData eventData)
	{
        if (touchEnable && onDrag != null) onDrag(eventData.position.x, eventData.position.y);
    }
}
