/*
 * Dispatches the "carclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class CarClick : MonoBehaviour
{
    public void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("carclicked");
    }
}
