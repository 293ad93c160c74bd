/*
 * Dispatches the "faceclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class FaceClick : MonoBehaviour {
	void OnLeftClick()
        {
        EventDispatcher.Instance.Dispatch("faceclicked");
    }
}
