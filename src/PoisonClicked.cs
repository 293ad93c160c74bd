/*
 * Dispatches the "poisonclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class PoisonClicked : MonoBehaviour {
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("poisonclicked");
	}
}
