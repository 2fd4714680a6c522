/*
 * Lets Lua or C# code react to a UI submit event: Get finds or adds the listener on an object, and
 * OnSubmit calls onSubmit only when it is assigned.
 */
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// UI事件监听器
/// </summary>
	[CustomLuaClass]
	public class SubmitEventTriggerListener : MonoBehaviour, ISubmitHandler
	{
		public delegate void SubmitEventDelegate();
		public SubmitEventDelegate onSubmit;

		/// <summary>
		/// Repeated Get calls on one object return the same component, so they share a single
		/// onSubmit delegate.
		/// </summary>
		public static SubmitEventTriggerListener Get(Transform t)
		{
			SubmitEventTriggerListener listener = t.gameObject.GetComponent<SubmitEventTriggerListener>();
			if (listener == null)
			{
				listener = t.gameObject.AddComponent<SubmitEventTriggerListener>();
			}
			return listener;
		}
        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (null != onSubmit)
            {
                onSubmit();
            }
        }
    }
