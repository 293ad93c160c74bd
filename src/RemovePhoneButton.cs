/*
 * On left click, dispatches the "removePhoneNumber" event through the shared EventDispatcher
 * instance.
 */
using UnityEngine;

public class RemovePhoneButton : MonoBehaviour {
    
    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("removePhoneNumber");
    }

}
