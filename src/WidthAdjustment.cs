using UnityEngine;

/// <summary>
/// Component with an empty Start; attaching it changes nothing.
/// </summary>
public class WidthAdjustment : MonoBehaviour
{


	// Use this for initialization
	void Start () {
		
		
	}
	

}
