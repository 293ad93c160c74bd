/*
 * On left click, dispatches the "manClicked" event through the shared EventDispatcher instance.
 */
using UnityEngine;

public class ManClicked : MonoBehaviour {
    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("manClicked");
    }
}
