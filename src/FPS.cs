/*
 * While the checkbox is checked, shows on the label a running average of Time.timeScale divided by
 * Time.deltaTime, restarting that average every updateInterval seconds; unchecked, it shows a
 * fixed placeholder.
 */
using UnityEngine;
 
public class FPS : MonoBehaviour
{
	public UICheckbox checkbox;
	public UILabel label;
	public int updateInterval = 2;
	
	/// <summary>
	/// Static, so every FPS instance adds into the same sum and frame count.
	/// </summary>
	private static float accum = 0;
	private static float frames;
	private float timer;
	private float timeleft;
	private bool show;
	
	private string txt;

	private void Start()
	{
		timeleft = updateInterval;
	}
 
	private void Update()
	{
		if(checkbox.isChecked)
		{
			timeleft -= Time.deltaTime;
		    accum += Time.timeScale/Time.deltaTime;
		    ++frames;
			txt = "Hide FPS [" + (accum/frames).ToString("f1") + "]";
			label.text = txt;
		 
		    // Interval has expired
		    if( timeleft <= 0.0 )
		    {
		        timeleft = updateInterval;
		        accum = 0;
		        frames = 0;
		    }
			timer+=Time.deltaTime;
		}
		else
		{
			txt = "Show FPS [00.0]";
			label.text = txt;
		}
	}
}
