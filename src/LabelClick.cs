/*
 * Dispatches the "labelclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class LabelClick : MonoBehaviour
{
	public void OnLeftClick()
	{
		EventDispatcher.Instance.Dispatch("labelclicked");
	}
}
