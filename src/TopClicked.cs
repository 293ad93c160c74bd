/*
 * Dispatches the "topclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class TopClicked : MonoBehaviour {
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("topclicked");
	}
}
