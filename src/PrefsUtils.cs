using UnityEngine;

/// <summary>
/// The player's saved settings, kept in PlayerPrefs.
/// </summary>
public class PrefsUtils {

	#region Singleton
	private static PrefsUtils _instance;
	public static PrefsUtils Instance {
		get {
			if (_instance == null) { _instance = new PrefsUtils(); }
			return _instance;
		}
	}
	#endregion

	// Sound is on until the player has saved it off.
	public bool Sound {
		get { return PlayerPrefs.GetInt("sound", 1) == 1; }
	}

	public int HintsLeft {
		get { return PlayerPrefs.GetInt("hintsLeft"); }
		set { PlayerPrefs.SetInt("hintsLeft", value); }
	}
}
