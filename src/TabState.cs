using UnityEngine;

/// <summary>
/// Tab states; IDLE is value zero, the default.
/// </summary>
public enum TabState
{
	IDLE,
	SEARCH,
	SUMMARY,
	DESCRIPTION,
	OPTIONS,
	HELP,
	ABOUT,
}
