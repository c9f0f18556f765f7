/*
 * On click, hides panel h and, once that finishes, shows panel s, logging when the second step
 * ends.
 */
using UnityEngine;

public class FadeButton : MonoBehaviour
{
    public UIPanel s;
    public UIPanel h;
	
	void OnClick () {
		
        UIWindow.HideSimple(h,
            () => {
                UIWindow.ShowSimple(s, 
                    () => { 
                        Debug.Log("Finished");
                    });
                    
            });        
	}
}
