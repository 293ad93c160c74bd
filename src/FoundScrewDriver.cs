/*
 * Dispatches the "screwdriverfound" event through the shared EventDispatcher when OnLeftClick
 * runs.
 */
using UnityEngine;

public class FoundScrewDriver : MonoBehaviour {
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("screwdriverfound");
	}
}
