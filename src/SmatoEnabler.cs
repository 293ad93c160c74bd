/*
 * Dispatches events to show an ad on enable and hide it on disable.
 */
using UnityEngine;

public class SmatoEnabler : MonoBehaviour {

	void OnEnable() {
		EventDispatcher.Instance.Dispatch("showSmaatoAd");
	}

	void OnDisable() {
		EventDispatcher.Instance.Dispatch("hideSmaatoAd");
	}
}
