/*
 * Goes through the intermediate "sceneloader" scene, whose Start frees unused assets and then
 * loads the scene that was asked for.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneLoader : MonoBehaviour
{
	/// <summary>
	/// Static, so the target survives the switch into the loader scene.
	/// </summary>
	private static string SceneToLoad = null;

	public static void LoadScene(string scene)
	{
		SceneToLoad = scene;
		SceneManager.LoadSceneAsync("sceneloader");
	}

	void Start ()
	{
		Resources.UnloadUnusedAssets();
		// If LoadScene was never called, this falls back to "menu".
		SceneManager.LoadSceneAsync(SceneToLoad ?? "menu");
	}
}
