/*
 * Dispatches the "redbuttonclicked" event through the shared EventDispatcher when OnLeftClick
 * runs.
 */
using UnityEngine;

public class RedButtonClicked : MonoBehaviour {
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("redbuttonclicked");
	}
}
