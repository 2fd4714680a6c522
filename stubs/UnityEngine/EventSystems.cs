// Stand-in for the Unity engine's event system (UnityEngine.UI.dll: UnityEngine.EventSystems) and UnityEngine.Events:
// event data, the handler interfaces, ExecuteEvents (the host or a test hands an event to a GameObject as the
// EventSystem would), an EventSystem whose RaycastAll finds the raycast-target graphics under a screen point, and
// UnityEvent/UnityAction.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.Events
{
    /// <summary>
    /// Listeners are kept in lists and called in the order they were added, handlers are reached
    /// through ExecuteEvents by component type, and RaycastAll hit-tests every graphic in the scene
    /// against the pointer position.
    /// </summary>
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase { }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { m_Calls.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { m_Calls.Remove(call); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in m_Calls.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Base of the UI components: the engine's messages arrive as these overridable methods.</summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { CanvasUpdateRegistry.Hook(); }
        protected virtual void OnDisable() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public abstract class AbstractEventData
    {
        public bool used { get; private set; }
        public void Use() { used = true; }
    }

    public class BaseEventData : AbstractEventData
    {
        public BaseEventData(EventSystem eventSystem) { currentEventSystem = eventSystem; }
        public EventSystem currentEventSystem { get; private set; }
        public GameObject selectedObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }

        public Camera pressEventCamera { get; set; }
    }

    public class AxisEventData : BaseEventData
    {
        public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 moveVector { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IMoveHandler : IEventSystemHandler { void OnMove(AxisEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, d) => h.OnPointerDown((PointerEventData)d); } }
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, d) => h.OnPointerUp((PointerEventData)d); } }
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, d) => h.OnPointerClick((PointerEventData)d); } }
        public static EventFunction<IBeginDragHandler> beginDragHandler { get { return (h, d) => h.OnBeginDrag((PointerEventData)d); } }
        public static EventFunction<IDragHandler> dragHandler { get { return (h, d) => h.OnDrag((PointerEventData)d); } }
        public static EventFunction<IEndDragHandler> endDragHandler { get { return (h, d) => h.OnEndDrag((PointerEventData)d); } }
        public static EventFunction<IMoveHandler> moveHandler { get { return (h, d) => h.OnMove((AxisEventData)d); } }
        public static EventFunction<ISubmitHandler> submitHandler { get { return (h, d) => h.OnSubmit(d); } }

        /// <summary>Calls the handler on every active, enabled component of the target that has it; true if one did.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null || !target.activeInHierarchy) return false;
            bool handled = false;
            foreach (T handler in target.GetComponents<T>())
            {
                Behaviour b = handler as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                // An exception thrown by a handler propagates to the caller in this stub, while
                // Unity's ExecuteEvents catches it, logs it and goes on.
                functor(handler, eventData);
                handled = true;
            }
            return handled;
        }
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }

        protected override void OnEnable() { base.OnEnable(); current = this; }
        protected override void OnDisable() { if (current == this) current = null; }

        /// <summary>The raycast-target graphics whose rect holds the point, the one drawn last (on top) first.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            List<Graphic> drawn = new List<Graphic>();
            // Unity asks each enabled raycaster and sorts hits by canvas and depth; here every
            // graphic under a root object is tested, last in hierarchy order first, with no
            // raycaster or canvas involved.
            foreach (GameObject go in EngineLoop.AllGameObjects())
                if (go.transform.parent == null) drawn.AddRange(go.GetComponentsInChildren<Graphic>());
            for (int i = drawn.Count - 1; i >= 0; i--)
            {
                Graphic g = drawn[i];
                if (g.raycastTarget && g.IsActive() && RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, eventData.pressEventCamera))
                    raycastResults.Add(new RaycastResult { gameObject = g.gameObject });
            }
        }
    }
}
