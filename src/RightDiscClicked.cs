/*
 * On left click, dispatches the "rightDiscClicked" event through the shared EventDispatcher
 * instance.
 */
using UnityEngine;

public class RightDiscClicked : MonoBehaviour {
    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("rightDiscClicked");
    }

}
