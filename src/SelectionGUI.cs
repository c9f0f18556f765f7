using UnityEngine;

/// <summary>
/// Base class for a panel that follows selected equipment on screen. It listens to
/// SelectionControl.OnChange only while enabled.
/// </summary>
public abstract class SelectionGUI : MonoBehaviour
{
	public Vector2 offset;

    //Odpowiednik GrabbedObject, mimo że zadeklarowane w DragControl
	protected Transform currentSelection; //Odpowiada GrabbedObject

	private Transform mTrans;           
	private Camera mGameCamera;
	private Camera mUICamera;
	private bool mIsVisible;
	
	#region Properties
		private bool _active;
		
		public bool Active
		{
			get {return _active;}
			set
			{
				if (_active != value)
				{
					_active = value;
				}
			}
		}
	#endregion
	
    #region Init

        void OnEnable() 
        {
            SelectionControl.OnChange += OnSelectionChange;
        }

        void OnDisable() 
        {
            SelectionControl.OnChange -= OnSelectionChange;
        }

        void Awake()
		{
			// Cached in Awake so that SetVisible in Start can use it.
			mTrans = transform;
		}

		public virtual void Start()
		{
			mGameCamera = Camera.main;
			mUICamera = NGUITools.FindCameraForLayer(gameObject.layer);
			
			// Starts hidden. Update shows the children once the selection comes into view.
			SetVisible(false);
		}
	#endregion
	
	public abstract void Clear();
	
	public abstract void Set(EquipmentComponent ec);
	
    //tutaj użyte do ustawienia widocznosci
	private void SetVisible(bool val)
	{
		mIsVisible = val;

		//get child means sprite component
		for (int i = 0, imax = mTrans.childCount; i < imax; ++i)
		{
			// Only the children are toggled, so this object keeps running Update.
			NGUITools.SetActive(mTrans.GetChild(i).gameObject, val);
		}
	}
	
     //aktulaizacja widoczności
	public bool disableIfInvisible = true;
	
	//Pozycjonuje GUI nad zaznaczonym objektem, ukrywa je gdy objekt jest poza ekranem
	private void Update()
	{
		if (currentSelection)
		{
            //pozycja objektu w koordynatach viewportu
			var pos = mGameCamera.WorldToViewportPoint(currentSelection.position);

            //sprawdza czy objekt znajduje się na ekranie 
            //zwraca wartość true jeżeli ograniczenia są spełnione
			bool isVisible = pos.z > 0f && 
                pos.x > 0f && pos.x < 1f &&
                pos.y > 0f && pos.y < 1f;

			// Toggles only on a change. With disableIfInvisible false, the children stay as they
			// are.
			if (disableIfInvisible && mIsVisible != isVisible)
			{
				SetVisible(isVisible);
			}

			if (isVisible)
			{
				// The same viewport point through the UI camera puts the GUI at the object's
				// screen spot.
				transform.position = mUICamera.ViewportToWorldPoint(pos);

				pos = mTrans.localPosition;
				// Rounds to whole local units and sets z to 0 so the GUI stays on the UI plane.
				pos.x = Mathf.RoundToInt(pos.x);
				pos.y = Mathf.RoundToInt(pos.y);
				pos.z = 0f;
				mTrans.localPosition = pos;
			}
		}
	}

	protected abstract void SetWidgetData(EquipmentComponent ec);

    //Wywoływana przez SelectionControl.OnChange
	protected abstract void OnSelectionChange(EquipmentComponent ec);
}
