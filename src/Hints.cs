/*
 * Keeps a hint count in PrefsUtils and spends one for each localized hint that GetHint returns.
 */
using UnityEngine;

class Hints
{
	int HintsLeft {
		get { return PrefsUtils.Instance.HintsLeft; }
		set { PrefsUtils.Instance.HintsLeft = value; }
	}
	public bool HasHints { get { return HintsLeft > 0; } }

	public string GetHint (string scene)
	{
		HintsLeft --;
		// The key is the scene name plus "_hint", so "kitchen" becomes "kitchen_hint".
		return I18n.Get (scene + "_hint");
	}

	public void AddHint ()
	{
		HintsLeft ++;
	}
}
