using UnityEngine;

public class TimerTest : MonoBehaviour {
    public UISprite timerSprite;
	Vector3 vec = new Vector3(0.01f,65f,0.01f);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Grows by 10 units per second whatever the frame rate.
		vec.x = vec.x + 10f* Time.deltaTime;
		timerSprite.transform.localScale = vec;

	}
}
