/*
 * Data holders: a chapter with description and message text, and a serializable chapter that adds
 * a state value.
 */
using UnityEngine;

#region CHAPTERS
public class Chapter
{
	public string stateDescription;
	public string message;
}
#endregion

#region Chapter CB01
[System.Serializable]
public class ChapterCB01 : Chapter
{
	
	public ChapterCB01State state;	
}
#endregion
