/*
 * Drives an exit dialog that moves and scales in and out with a TweenPosition and a TweenScale.
 * Setting Active to a new value plays both tweens forward or back and raises the static onChange,
 * while setting the same value does nothing. OK quits the application and cancel closes the
 * dialog. Opening shows the UI before the tweens play. Closing keeps the UI shown until
 * OnTweenFinished finds Active false and hides it.
 */
using UnityEngine;

public class ExitDialogControl : MonoBehaviour
{
	public static event System.Action onChange;

	public GameObject EXIT_DIALOG_UI;
	
	public GameObject OK;
	public GameObject CANCEL;
	
	bool _active;
    
    TweenPosition tp;
    TweenScale ts;
	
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
        
        // Both tweens sit on the dialog UI object, and HandleDialog always plays them together in
        // the same direction.
        tp = EXIT_DIALOG_UI.GetComponent<TweenPosition>();
        ts = EXIT_DIALOG_UI.GetComponent<TweenScale>();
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
            tp.Play(open);
            ts.Play(open);
        } else {
            tp.Play(open);
            ts.Play(open);
        }
    }
    
    void OnTweenFinished() {
        Debug.Log("TWEEN FINISHED!");
        if(!Active) {
            NGUITools.SetActive(EXIT_DIALOG_UI, false);
        }
    }

}
