/*
 * Broadcasts this object's name as an "OnMiniPTEChange" message when it is clicked or when the
 * pointer starts hovering over it.
 */
using UnityEngine;

public class PTElement : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	}
	
	void OnClick()
	{
		Messenger<string>.Broadcast("OnMiniPTEChange",this.gameObject.name);	
	}
	
	void OnHover(bool hovered)
	{
		if(hovered)
		{
			Messenger<string>.Broadcast("OnMiniPTEChange",this.gameObject.name);	
		}
	}
}
