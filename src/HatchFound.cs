/*
 * On left click, dispatches "hatchFound", then plays the AudioSource attached to this object.
 */
using UnityEngine;

public class HatchFound : MonoBehaviour {
    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("hatchFound");
		GetComponent<AudioSource>().Play();
    }
}
