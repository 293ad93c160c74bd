/*
 * Pauses or resumes all audio through AudioListener.pause, following the saved sound preference at
 * start and then the "soundOff" and "soundOn" events from the shared dispatcher.
 */
using System;
using UnityEngine;

public class AudioEnabler : MonoBehaviour, IEventListener {

	public void AddEventHandlers() {
		EventDispatcher.Instance.AddEventHandler("soundOff", OnSoundOff);
		EventDispatcher.Instance.AddEventHandler("soundOn", OnSoundOn);
	}

	public void RemoveEventHandlers() {
		EventDispatcher.Instance.RemoveEventHandler("soundOff", OnSoundOff);
		EventDispatcher.Instance.RemoveEventHandler("soundOn", OnSoundOn);
	}

	// Use this for initialization
	void Start () {
		AddEventHandlers();
		// Audio starts paused when PrefsUtils reports sound as off.
		AudioListener.pause = !PrefsUtils.Instance.Sound;
	}

	void OnDestroy() {
		RemoveEventHandlers();
	}

	void OnSoundOff(EventArgs args) {
		AudioListener.pause = true;
	}

	void OnSoundOn(EventArgs args) {
		AudioListener.pause = false;
	}
}
