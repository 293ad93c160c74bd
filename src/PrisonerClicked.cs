/*
 * On left click, dispatches the "prisonerClicked" event through the shared EventDispatcher
 * instance.
 */
using UnityEngine;

public class PrisonerClicked : MonoBehaviour {
    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("prisonerClicked");
    }
}
