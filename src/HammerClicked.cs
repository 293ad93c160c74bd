/*
 * Dispatches the "hammerfound" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class HammerClicked : MonoBehaviour {
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("hammerfound");
	}
}
