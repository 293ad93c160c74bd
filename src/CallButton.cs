/*
 * On left click, dispatches the "callPhoneNumber" event through the shared EventDispatcher
 * instance.
 */
using UnityEngine;

public class CallButton : MonoBehaviour {

    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("callPhoneNumber");
    }
	
}
