/*
 * Forwards pointer, move and drag events on its GameObject to delegates set by script code,
 * passing screen positions or the move vector, and drops all of them while touchEnable is false.
 * Clicks go straight to onClick unless onDoubleClick is set. In that case a first click is held
 * back for DoubleClickInterval, so a quick second click can become a double-click instead.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SLua;

[CustomLuaClass]
public class EventTriggerListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IMoveHandler, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public delegate void EventVoidDelegate();
    public delegate void EventIntDelegate(int val);
    public delegate void EventBoolDelegate(bool val);
    public delegate void EventPosDelegate(float x, float y);

    private static readonly float DoubleClickInterval = 0.2f;
    private float lastClickTime = 0;
    public EventVoidDelegate onClick;
    public EventVoidDelegate onDoubleClick;

    public EventPosDelegate onTouchDown;
    public EventPosDelegate onTouchUp;
    public EventPosDelegate onMove;

    public EventPosDelegate onDragBegin;
    public EventPosDelegate onDragEnd;
    public EventPosDelegate onDrag;

    public bool touchEnable = true;

    /// <summary>
    /// Returns the listener already on the object or adds one, so repeated calls share one
    /// instance.
    /// </summary>
    static public EventTriggerListener Get(Transform t)
    {
        EventTriggerListener listener = t.gameObject.GetComponent<EventTriggerListener>();
        if (listener == null) listener = t.gameObject.AddComponent<EventTriggerListener>();
        return listener;
    }

    public void SetTouchEnable(bool val)
    {
        touchEnable = val;
    }

    public virtual void OnPointerClick(PointerEventData eventData)
    {
        if (!touchEnable)
            return;

        if (null != onDoubleClick)
        {
            // Two clicks less than 0.2 seconds apart count as a double-click: clicks at 1.00 and
            // 1.15 fire onDoubleClick and cancel the pending single click. Resetting lastClickTime
            // to 0 stops a third quick click from counting as another double-click.
            if (Time.time - lastClickTime < DoubleClickInterval)
            {
                onDoubleClick();
                CancelInvoke("InvokeClick");
                lastClickTime = 0;
            }
            else
            {
                // The first click is remembered and onClick is delayed by the same interval, so a
                // second click can still cancel it.
                lastClickTime = Time.time;

                if (null != onClick)
                {
                    Invoke("InvokeClick", DoubleClickInterval);
                }
            }
        }
        else if (null != onClick)
        {
            onClick();
        }
    }

    /// <summary>
    /// Called by Invoke; does nothing if onClick was cleared or touch switched off meanwhile.
    /// </summary>
    public virtual void InvokeClick()
    {
        if (touchEnable && null != onClick)
            onClick();
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        if (touchEnable && null != onTouchDown)
        {
            onTouchDown(eventData.position.x, eventData.position.y);
        }
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        if (touchEnable && null != onTouchUp)
        {
            onTouchUp(eventData.position.x, eventData.position.y);
        }
    }

    public virtual void OnMove(AxisEventData eventData)
    {
        if (touchEnable && null != onMove)
        {
            // Passes the axis event's move vector, not a screen position.
            onMove(eventData.moveVector.x, eventData.moveVector.y);
        }
    }

    public virtual void OnBeginDrag(PointerEventData eventData)
    {
        if (touchEnable && null != onDragBegin)
        {
            onDragBegin(eventData.position.x, eventData.position.y);
        }
    }

    public virtual void OnEndDrag(PointerEventData eventData)
    {
        if (touchEnable && null != onDragEnd)
        {
            onDragEnd(eventData.position.x, eventData.position.y);
        }
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        if (touchEnable && null != onDrag)
        {
            onDrag(eventData.position.x, eventData.position.y);
        }
    }
}
