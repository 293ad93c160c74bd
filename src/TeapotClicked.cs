/*
 * Dispatches the "waterclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class TeapotClicked : MonoBehaviour {
    public void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("waterclicked");
    }
}
