/*
 * On left click, dispatches the "leftDiscClicked" event through the shared EventDispatcher
 * instance.
 */
using UnityEngine;

public class LeftDiscClicked : MonoBehaviour {
    
    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("leftDiscClicked");
    }

}
