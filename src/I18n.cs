using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Texts by key from the "strings" table in Resources, one key=text a line, read once.
/// </summary>
public static class I18n {

	private static Dictionary<string, string> _texts;

	public static string Get(string key) {
		if (_texts == null) {
			_texts = new Dictionary<string, string>();
			foreach (string line in Resources.Load<TextAsset>("strings").text.Split('\n')) {
				int split = line.IndexOf('=');
				if (split > 0) { _texts[line.Substring(0, split)] = line.Substring(split + 1).Trim(); }
			}
		}
		// A key the table lacks comes back as itself.
		string text;
		return _texts.TryGetValue(key, out text) ? text : key;
	}
}
