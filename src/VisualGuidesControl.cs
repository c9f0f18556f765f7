/*
 * Feeds drag events to ConnectVisualAid. Awake creates the aid with the inspector materials and
 * marker objects. Grabbing an object with an EquipmentComponent sets the target that Update passes
 * on every frame, while a release or a grab without one clears the target and the guides.
 */
using UnityEngine;
using System.Diagnostics;


public class VisualGuidesControl :  MonoBehaviour {

    public Material allowedConnectionMat;
    public Material notAllowedConnectionMat;

	public GameObject markerContainer;
	public GameObject markerPrefab;

    private EquipmentComponent _target;

	IConnectVisualAid connectVisualAid;

    #region MonoBehaviour Lifecycle methods

	/// <summary>
	/// Subscribes while enabled and unsubscribes on disable, so a disabled control gets no grab
	/// changes.
	/// </summary>
	void OnEnable()
	{
		DragControl.OnGrabbedObjectChange += HandleOnGrabbedObjectChange;

	}

	void OnDisable()
	{
		DragControl.OnGrabbedObjectChange -= HandleOnGrabbedObjectChange;

	}

    void Awake()
    {
		connectVisualAid = new ConnectVisualAid();
		connectVisualAid.SetMaterials(allowedConnectionMat, notAllowedConnectionMat);
		connectVisualAid.MarkerInit(markerPrefab, markerContainer);

    }

    void Start()
    {
    }



    #endregion


	private void HandleOnGrabbedObjectChange(Transform grabbedObject)
	{
		// set target at all
		if(grabbedObject != null) {
			_target = grabbedObject.GetComponent<EquipmentComponent>();
		}
		else {
			_target = null;
		}

		if(_target != null) {
			DebugReport("");
		}
		else if(_target == null) {
			DebugReport("grabbedObject == null, perform cleanup");
			connectVisualAid.CleanUpVisualGuides();
        }
    }

    #region Update & OnGUI
    // Update is called once per frame
    void Update()
    {
		if(_target != null) {
			// The first call after a cleanup builds the lines, and later calls only move them.
			connectVisualAid.ProvideVisualGuides(_target);
		}
    }
    #endregion

    [Conditional("DEBUG")]
    private void DebugReport(string report) { UnityEngine.Debug.Log("DEBUG_REPORT" + "[" + name + "] " + report); }

} // end class
