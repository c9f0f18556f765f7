/*
 * Moves this object to the screen point of a world position, using the camera that Start finds for
 * its layer, so UpdateMarker needs Start to have run first.
 */
using UnityEngine;



public class MarkerControl : MonoBehaviour {
	
	private Camera mCam;
	private Transform _transform;

	public UISprite sprite;

	// Use this for initialization
	void Start () {
		mCam = NGUITools.FindCameraForLayer(gameObject.layer);
		_transform = transform;
	}
	
	public void UpdateMarker (Vector3 worldPos) {
	
		Vector3 pos = mCam.WorldToScreenPoint(worldPos);
		transform.localPosition = pos;

	}
}
// end class
