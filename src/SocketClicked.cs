/*
 * Dispatches the "socketclicked" event through the shared EventDispatcher when OnLeftClick runs.
 */
using UnityEngine;

public class SocketClicked : MonoBehaviour {
  public  void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("socketclicked");
    }
}
