/*
 * On left click, plays this object's AudioSource; unlike its sibling handlers, it dispatches no
 * event.
 */
using UnityEngine;

public class ToiletClicked : MonoBehaviour {
    public void OnLeftClick(){
		GetComponent<AudioSource>().Play();
    }
}
