using UnityEngine;

/// <summary>
/// Base for one back-side view. Subclasses refill their labels from the current item.
/// </summary>
public class BacksideControl : MonoBehaviour 
{

	// Use this for initialization
	void Start ()	
	{
	
	}

	public virtual void UpdateData()
	{
		
	}	
}
