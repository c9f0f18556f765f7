/*
 * Each frame, while hovering is on and allowed, casts a ray from the mouse into hoverLayer up to
 * 100 units and either shows the hover GUI at the hit collider or clears it. Touch start and end
 * events from TouchProcessor turn HoverAllowed off and on, and are subscribed only while the
 * component is enabled.
 */
using UnityEngine;

public class HoverControl : MonoBehaviour
{
	public LayerMask hoverLayer; //Maska do której cały czas przypisany jest raycaster
	public bool hoverActive = true;
	/// <summary>
	/// This starts false, so nothing is shown until TouchInactive has been raised once.
	/// </summary>
	private bool hoverAllowed;

	private HoverGUI hoverGUI;
	public GameObject hoverGUIPrefab;

	public HoverLabelControl hoverLabelControl;

	#region Properties
		public bool HoverAllowed
		{
			get {return hoverAllowed;}
			set
			{
				// Acts only on a real change; switching it off also empties the label.
				if (hoverAllowed != value)
				{
					hoverAllowed = value;
					if (!hoverAllowed)
					{
						hoverLabelControl.DisableHoverLabel();	
					}
				}
			}	
		}
	#endregion
		
	#region Init
		private void OnEnable()
		{
			TouchProcessor.TouchActive += OnTouchActive;
			TouchProcessor.TouchInactive += OnTouchInactive;
		}
			
		private void OnDisable()
		{
			TouchProcessor.TouchActive -= OnTouchActive;
			TouchProcessor.TouchInactive -= OnTouchInactive;
		}

		private void OnTouchActive()
		{
			Debug.Log("TouchActive");
			HoverAllowed = false;
		}

		private void OnTouchInactive()
		{
			Debug.Log("TouchInactive");
			HoverAllowed = true;
		}
	#endregion		
		
	private void Start()
	{
		// The GUI is read from the object assigned in hoverGUIPrefab.
		hoverGUI = hoverGUIPrefab.GetComponent<HoverGUI>();
	}
	
	private void Update()
	{
		if (hoverActive && HoverAllowed)
		{
			RaycastHit hit;
			
			if (!Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100f, hoverLayer))
			{
				hoverGUI.Clear();
			}
			else
			{
				hoverGUI.Set(hit.collider, Input.mousePosition);
			}
		}
	}
}
