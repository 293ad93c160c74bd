/*
 * Levels() waits half a second, loads the "levels" scene and then dispatches "hidebar" through the
 * shared event dispatcher.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Bar : MonoBehaviour {

	public void Levels() {
		StartCoroutine(levels());
	}

	private IEnumerator levels() {
		yield return new WaitForSeconds(0.5f);
		SceneManager.LoadScene("levels");
		EventDispatcher.Instance.Dispatch("hidebar");
	}
}
