/*
 * When a tween on this object finishes, turns the child sprite to -90 or 90 degrees on z over 0.2
 * seconds and logs when that turn ends. The target alternates each time; mActive records which
 * angle comes next, and the first turn goes to -90.
 */
using UnityEngine;

public class ToggleMenuButtonControl : MonoBehaviour
{
	private UISprite mSprite;
	
	private bool mActive = false;
	
	// Use this for initialization
	void Start ()
	{
		mSprite = GetComponentInChildren <UISprite> ();
	}
	
	
    void OnTweenFinished(){
        
		if (!mActive) {
			TweenRotation tr = TweenRotation.Begin (mSprite.gameObject, 0.2f, Quaternion.Euler (0, 0, -90));
			tr.onFinished = OnSpriteRotationTweenFinished;
			mActive = true;
		} else {
			TweenRotation tr = TweenRotation.Begin (mSprite.gameObject, 0.2f, Quaternion.Euler (0, 0, 90));
			tr.onFinished = OnSpriteRotationTweenFinished;
			mActive = false;
		}
    }
    
    void OnSpriteRotationTweenFinished (UITweener tr) {
        Debug.Log("OnSpriteRotationTweenFinished");
    }

}
