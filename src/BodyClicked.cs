/*
 * Dispatches the "bodyclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class BodyClicked : MonoBehaviour {
    public void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("bodyclicked");
    }
}
