/*
 * Touch input callbacks: taps, finger down and up by index, one-finger drags with the hit object,
 * two-finger drags and pinches.
 */
using UnityEngine;

public interface ITouch
{
	void OnTap(Vector2 pos);
	
	void OnFingerDown(int index, Vector2 pos);
	void OnFingerUp(int index, Vector2 pos);
	
	void OnDragMove(Vector2 pos, Vector2 delta, GameObject objectHit);
	void OnDragEnd(Vector2 pos);
	
	void OnTwoFingerDragMove(Vector2 fingerPos, Vector2 delta);
	void OnPinchMove(Vector2 fingerPos1, Vector2 fingerPos2, float delta);
}
