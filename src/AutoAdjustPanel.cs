/*
 * Sizes the attached UIPanel's clip area once at start, as fractions of the screen size.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class AutoAdjustPanel : MonoBehaviour
{
	public float x=0.3F,y=0.5F;
	public float width=0.667F;
	public float height=1.0F;
	// Use this for initialization
	void Start ()
	{
		UIPanel TargetUIPanel = this.GetComponent<UIPanel>();
		// 0.5 marks the screen centre: at 1920 wide, x=0.3 gives an offset of 1920*(0.3-0.5) =
		// -384.
		TargetUIPanel.clipRange=new Vector4(Screen.width*(x-0.5F) ,
		                                    Screen.height*(y-0.5F) ,
		                                    Screen.width*width ,
		                                    Screen.height*height );
	}
}
