/*
 * On left click, dispatches "ballClicked" through the shared dispatcher, then plays this object's
 * AudioSource.
 */
using UnityEngine;

public class BallClicked : MonoBehaviour {
    public void OnLeftClick(){
        EventDispatcher.Instance.Dispatch("ballClicked");
        GetComponent<AudioSource>().Play();
    }
}
