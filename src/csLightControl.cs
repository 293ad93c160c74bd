/*
 * After Delay seconds, fades the assigned light's intensity by Down units per second until it
 * reaches zero.
 */
using UnityEngine;

public class csLightControl : MonoBehaviour {

    public Light _lihgt;

    //delay
    private float _time;
    public float Delay = 0.5f;
    public float Down = 1f;
	
	void Update () {

        // _time is never reset, so the delay applies only once.
        _time += Time.deltaTime;
        if (_time > Delay)
        {
            if (_lihgt.intensity > 0){
                _lihgt.intensity -= Time.deltaTime * Down;
            }
            // if it gets es smaller than Zero, reset it
            if (_lihgt.intensity <= 0){
                _lihgt.intensity = 0;
            }
        }
	
	}
}
