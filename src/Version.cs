using UnityEngine;

/// <summary>
/// Appends a separator line and the build type and ID to the attached label's text once, at Start.
/// </summary>
[RequireComponent(typeof(UILabel))]
public class Version : MonoBehaviour
{
	
	UILabel mLabel ;

	// Use this for initialization
	void Start()
	{
		mLabel = GetComponent<UILabel>();
		if(mLabel)
		{	
			mLabel = GetComponent<UILabel>();
			mLabel.text += "----------------------------------------------------------------------"  
                            + " Build [" + GAME.BuildType.Name + " /" + GAME.BuildID + "] " ; 
		}
	}
}
