/*
 * Dispatches "signclicked" and plays this object's AudioSource when OnLeftClick runs.
 */
using UnityEngine;

public class SignClick : MonoBehaviour
{
    void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("signclicked");
        GetComponent<AudioSource>().Play();
    }
}
