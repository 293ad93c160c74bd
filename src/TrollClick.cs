/*
 * Dispatches the "trollclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class TrollClick : MonoBehaviour
{
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("trollclicked");
	}
}
