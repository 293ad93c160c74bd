/*
 * Dispatches the "greenbuttonclicked" event through the shared EventDispatcher when OnLeftClick
 * runs.
 */
using UnityEngine;

public class GreenButtonClicked : MonoBehaviour {
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("greenbuttonclicked");
	}
}
