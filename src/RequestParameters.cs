using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The URL parameters of the page that hosts the game. There is no page here, so the page URL comes
/// from the setting GAME_URL, e.g. "http://www.game-site.example/pse.html?element=Na"; without it
/// there are no parameters.
/// </summary>
public static class RequestParameters
{
	public static bool HasKey (string key)
	{
		return Parameters ().ContainsKey (key);
	}

	/// <summary>
	/// Returns the unescaped value, or null for a missing key.
	/// </summary>
	public static string GetValue (string key)
	{
		string value;
		Parameters ().TryGetValue (key, out value);
		return value;
	}

	static Dictionary<string, string> Parameters ()
	{
		Dictionary<string, string> parameters = new Dictionary<string, string> ();
		string url = Environment.GetEnvironmentVariable ("GAME_URL") ?? string.Empty;

		int start = url.IndexOf ('?');
		if (start < 0)
		{
			return parameters;
		}
		string query = url.Substring (start + 1);
		int hash = query.IndexOf ('#');
		if (hash >= 0)
		{
			query = query.Substring (0, hash);
		}

		foreach (string pair in query.Split (new [] { '&' }, StringSplitOptions.RemoveEmptyEntries))
		{
			int eq = pair.IndexOf ('=');
			string key = WWW.UnEscapeURL (eq < 0 ? pair : pair.Substring (0, eq));
			string value = eq < 0 ? string.Empty : WWW.UnEscapeURL (pair.Substring (eq + 1));
			parameters [key] = value;
		}
		return parameters;
	}
}
