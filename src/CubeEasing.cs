/*
 * Pressing the Start button eases the cube to world position (10, 0, 0) over one second; the
 * running flag ignores presses while a move is underway.
 */
using UnityEngine;
using System.Collections;

public class CubeEasing : MonoBehaviour {

	public AnimationCurve curve;

	bool running = false;
	public Transform Cube;

	void OnGUI()
	{
		if(GUILayout.Button("Start") && !running)
		{
			StartCoroutine(MoveObject(Cube, new Vector3(10, 0,0 ), 1, Core.EasingType.Quadratic));
		}
	}
	
	IEnumerator MoveObject(Transform ObjectToMove, Vector3 position, float time, Core.EasingType ease = Core.EasingType.Sine, System.Func<double, Core.EasingType, float> easingFunction = null)
	{
		running = true;
		
		easingFunction = easingFunction ?? Core.Easing.EaseInOut;
		
		float t = 0.0f;
		Vector3 originalPosition = ObjectToMove.position;
		// t grows by deltaTime/time, about 0.0167 per frame at 60 fps for a one-second move; the
		// final assignment lands exactly on the target.
		while(t < 1.0f)
		{
			Debug.Log(ObjectToMove.position.ToString());
			ObjectToMove.position = Vector3.Lerp(originalPosition, position, easingFunction(t, ease));
			t += Time.deltaTime / time;
			yield return null;
		}
		ObjectToMove.position = position;
		
		running = false;
	}

}
