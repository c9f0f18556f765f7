/*
 * Empty Start and Update, so this component does nothing yet.
 */
using UnityEngine;

public class SelectionGUIGlassware : MonoBehaviour
{
	private void Start()
	{
		
	}
	
	private void Update()
	{
		
	}
}
