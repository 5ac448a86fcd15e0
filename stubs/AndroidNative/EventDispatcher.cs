// Stand-in for the Android Native plug-in's event library (UnionAssets.FLE): named events with or without data.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
	public delegate void EventHandlerFunction();
	public delegate void DataEventHandlerFunction(CEvent e);

	public class CEvent
	{
		public string name;
		public object data;
		public CEvent(string name, object data) { this.name = name; this.data = data; }
	}

	public class EventDispatcher : MonoBehaviour
	{
		readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

		List<Delegate> ListenersOf(string eventName)
		{
			List<Delegate> list;
			if (!listeners.TryGetValue(eventName, out list)) listeners[eventName] = list = new List<Delegate>();
			return list;
		}

		public void addEventListener(string eventName, EventHandlerFunction handler) { ListenersOf(eventName).Add(handler); }
		public void addEventListener(string eventName, DataEventHandlerFunction handler) { ListenersOf(eventName).Add(handler); }
		public void removeEventListener(string eventName, EventHandlerFunction handler) { ListenersOf(eventName).Remove(handler); }
		public void removeEventListener(string eventName, DataEventHandlerFunction handler) { ListenersOf(eventName).Remove(handler); }

		public void dispatch(string eventName, object data = null)
		{
			foreach (Delegate d in ListenersOf(eventName).ToArray())
			{
				if (d is EventHandlerFunction plain) plain();
				else ((DataEventHandlerFunction)d)(new CEvent(eventName, data));
			}
		}
	}
}
