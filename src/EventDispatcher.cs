/*
 * Lazily created singleton that maps event names to multicast Action<EventArgs> delegates, so
 * components can subscribe to and fire named events without holding references to each other;
 * Dispatch runs handlers synchronously, and delayed dispatch borrows a scene MonoBehaviour to host
 * a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventDispatcher {

	#region Singleton
	private static EventDispatcher _instance;
	public static EventDispatcher Instance {
		get {
			if (_instance == null) { _instance = new EventDispatcher(); }
			return _instance;
		}
	}
	#endregion

	private Dictionary<string, Action<EventArgs>> _registeredEvents = new Dictionary<string, Action<EventArgs>>();

	public void Dispatch(string eventName, EventArgs args) {
		// Unknown names are ignored; the null check covers a name whose handlers were all removed,
		// since -= leaves a null delegate under the key.
		if (_registeredEvents.ContainsKey(eventName) && _registeredEvents[eventName] != null) {
			_registeredEvents[eventName](args);
		}
	}

	public void Dispatch(string eventName) {
		Dispatch(eventName, EventArgs.Empty);
	}

	public void DelayedDispatch(string eventName, float delay) {
		DelayedDispatch(eventName, EventArgs.Empty, delay);
	}

	public void DelayedDispatch(string eventName, EventArgs args, float delay) {
		// A MonoBehaviour must exist in the scene to host the coroutine; if none is found the
		// event is silently dropped.
		MonoBehaviour mono = GameObject.FindObjectOfType(typeof(MonoBehaviour)) as MonoBehaviour;

		if (mono != null) {

			Debug.Log("Found a MonoBehaviour.");
			mono.StartCoroutine(DispatchCoroutine(eventName, args, delay));
		}
	}

	private IEnumerator DispatchCoroutine(string eventName, EventArgs args, float delay) {

		yield return new WaitForSeconds(delay);
		Dispatch(eventName, args);
	}

	public void AddEventHandler(string eventName, Action<EventArgs> action) {
		// Adding the same handler twice makes it run twice per dispatch.
		if (_registeredEvents.ContainsKey(eventName)) {
			_registeredEvents[eventName] += action;
		} else {
			_registeredEvents.Add(eventName, action);
		}
	}

	public void RemoveEventHandler(string eventName, Action<EventArgs> action) {
		if (_registeredEvents.ContainsKey(eventName)) {
			_registeredEvents[eventName] -= action;
		}
	}
}
