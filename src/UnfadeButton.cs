/*
 * On click, shows panel s and logs once it is shown.
 */
using UnityEngine;

public class UnfadeButton : MonoBehaviour
{
    public UIPanel s;
    public UIPanel h;
	
	void OnClick () {
		
        UIWindow.ShowSimple(s, 
            () => { 
                Debug.Log("FINISHED!");
            });
    }
}
