/*
 * Every frame, logs the menu's absolute and relative widget bounds and stretches sprite b
 * vertically to the menu's full height. The scale is twice the relative extents.y, so extents.y of
 * 150 gives a Y scale of 300.
 */
using UnityEngine;

public class ConvertorMenuDialog : MonoBehaviour {

    public UISprite b;
    void OnEnable()
    {
        
    }
	// Use this for initialization
	void Start () {
        if (GAME.IsSuiteApp)
        {
        }
    }
    void Update()
    {
        Debug.Log("Absolute menu size: "+NGUIMath.CalculateAbsoluteWidgetBounds(transform));
        Debug.Log("Relative menu size: " + NGUIMath.CalculateRelativeWidgetBounds(transform));

        b.transform.SetScaleY(NGUIMath.CalculateRelativeWidgetBounds(transform).extents.y*2);
    }
}
