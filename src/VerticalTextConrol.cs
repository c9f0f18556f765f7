using UnityEngine;

/// <summary>
/// Holds inspector settings only; Start does nothing.
/// </summary>
public class VerticalTextConrol : MonoBehaviour 
{
	public GameObject root, prefab;
	public string labelText;
	public int padding;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
}
