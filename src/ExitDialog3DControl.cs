/*
 * Drives an exit dialog that turns in and out with a TweenRotation. Setting Active to a new value
 * plays the tween forward or back and raises the static onChange, while setting the same value
 * does nothing. OK quits the application and cancel closes the dialog. Opening shows the UI before
 * the tween plays. Closing leaves the UI shown until OnTweenFinished finds Active false and hides
 * it.
 */
using UnityEngine;

public class ExitDialog3DControl : MonoBehaviour
{
	public static event System.Action onChange;

	public GameObject EXIT_DIALOG_UI;
	public GameObject EXIT_DIALOG_ROT;
	
	public GameObject OK;
	public GameObject CANCEL;
	
	bool _active;

	TweenRotation tr;
	
	public bool Active {
		get {
			return _active;
		}
		set {
			bool modified = _active != value;
			if(modified)
			{
				_active = value;
				HandleDialog (_active);
				if(onChange != null)
				{
					onChange();
				}
			}
		}
	}

	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get (OK).onClick += OnOKClick;
		UIEventListener.Get (CANCEL).onClick += OnCANCELClick;
		
		tr = EXIT_DIALOG_ROT.GetComponent<TweenRotation>();
	}
	
	public void Activate()
	{
		Active = true;
	}
	
	public void Deactivate()
	{
		Active = false;
	}

	void OnOKClick (GameObject go)
	{
		Application.Quit ();
	}
	
	void OnCANCELClick (GameObject go)
	{
		Active = false;
	}
    
    void HandleDialog(bool open) {
        Vector3 pos = new Vector3(0, 0, -1);
        
        if(open) {
            NGUITools.SetActive(EXIT_DIALOG_UI, open);
            tr.Play(open);
        } else {
            tr.Play (open);
        }
    }
    
    void OnTweenFinished() {
        Debug.Log("TWEEN FINISHED!");
        if(!Active) {
            NGUITools.SetActive(EXIT_DIALOG_UI, false);
        }
    }

}
