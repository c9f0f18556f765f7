using UnityEngine;

/// <summary>
/// Base for the front face. Subclasses show the current item.
/// </summary>
public class FrontsideControl : MonoBehaviour
{
	

	// Use this for initialization
	void Start ()
	{
	}
	

	public virtual void UpdateData()
	{
	}
}
