/*
 * On left click, dispatches the "cancelPhoneNumber" event through the shared EventDispatcher
 * instance.
 */
using UnityEngine;

public class CancelPhoneButton : MonoBehaviour {

    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("cancelPhoneNumber");
    }
	
}
