using UnityEngine;

public class Electron : MonoBehaviour {

	UISprite s;

	// Use this for initialization
	void Awake () {
		s = gameObject.GetComponent<UISprite>();
		if (s == null)
		{
			Debug.LogError("UISprite component not found!");
		}
	}
	
	void Start () {
	
	}

	public void SetVisibility(bool visibile)
	{
		if (visibile)
		{
			// Visibility is set through alpha, so hidden electrons keep their position and their
			// GameObject stays active.
			s.alpha = 100;
		}
		else
		{
			s.alpha = 0;
		}
	}

	public void SetPosition(Vector3 pos)
	{
		gameObject.transform.localPosition = pos;
	}

	public void SetColor(Color c)
	{
		s.color = c;
	}

}
