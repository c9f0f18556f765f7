/*
 * Wraps this GameObject's UISprite so an electron marker can be shown, hidden, moved in local
 * space and tinted; every setter needs the sprite that Awake looks up.
 */
using UnityEngine;

public class Electron : MonoBehaviour {

	UISprite sprite;

	// Use this for initialization
	void Awake () {
		sprite = gameObject.GetComponent<UISprite>();
		if (sprite == null)
		{
			Debug.LogError("UISprite component not found!");
		}
	}
	
	void Start () {
	
	}

	public void SetVisibility(bool visible)
	{
		if (visible)
		{
			sprite.alpha = 100;
		}
		else
		{
			sprite.alpha = 0;
		}
	}

	public void SetPosition(Vector3 pos)
	{
		gameObject.transform.localPosition = pos;
	}

	public void SetColor(Color c)
	{
		sprite.color = c;
	}

}
