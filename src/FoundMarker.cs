/*
 * Dispatches the "foundmarker" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class FoundMarker : MonoBehaviour {
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("foundmarker");
	}
}
