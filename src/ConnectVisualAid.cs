using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Vectrosity;


/// <summary>
/// Draws guide lines from every free or occupied connection point that accepts the dragged
/// component, and keeps them following it while it moves.
/// </summary>
public class ConnectVisualAid : IConnectVisualAid
{
    
    /// <summary>
    /// Holds added vector lines, so we can clean em up when we're done.
    /// </summary>
    private List<VectorLine> VisualGuideLines = new List<VectorLine>();

    /// <summary>
    /// Line width, passed to each Vectrosity line when it is made.
    /// </summary>
    public float lineWidth = 8;


    private Material allowConnectionMaterial;
    private Material notAllowedConnectionMaterial;


    private bool toInit = true;

	private GameObject markerContainer;
	private GameObject markerPrefab;
	private Dictionary<MarkerControl, Transform> MarkerControlDict = new Dictionary<MarkerControl, Transform>();


    /// <summary>
    /// Maps each line to the connection point it starts at, so that point can be re-read each
    /// frame.
    /// </summary>
    Dictionary<VectorLine, Transform> lineConnectionPoints = new Dictionary<VectorLine, Transform>();
    
    private EquipmentComponent currentEquipmentComponent;

    

    private VectorLine MakeLine(bool allowed, string name, Vector3[] linePoints) 
    {
        VectorLine vectorLine;

        if (allowed) 
        {
            
            vectorLine = new VectorLine(name, linePoints, allowConnectionMaterial, lineWidth);
        }
        else 
        {
            vectorLine = new VectorLine(name, linePoints, notAllowedConnectionMaterial, lineWidth);
        }

        return vectorLine;
    }


// Debug utility type shizzle

    [Conditional("DEBUG_VISUAL_GUIDES")]
    private void DebugReport(string report) 
    { 
            UnityEngine.Debug.Log("DEBUG_VISUAL_GUIDES" + "[ConnectVisualAid Class] " + report); 
    }

    /// <summary>
    /// The first call after cleanup builds the lines. Later calls only move markers and line ends,
    /// until CleanUpVisualGuides sets toInit again.
    /// </summary>
    public void ProvideVisualGuides(EquipmentComponent equipmentComponent) 
    {
        if (toInit) 
        {
            // update current EC
            currentEquipmentComponent = equipmentComponent;
            
            // reporting
            DebugReport("currentEquipmentComponent: " + currentEquipmentComponent.ToString());

            List<EquipmentComponent> validComponentsList = EquipmentComponent.equipmentComponentList;

            foreach (EquipmentComponent ec in validComponentsList)
            {
                
                ComponentConnection[] connections = ec.connections;

                foreach (ComponentConnection componentConnection in connections)
                {
                    EquipmentComponent[] allowedConnections = componentConnection.GetAllowedConnectionTypes();

                    foreach (EquipmentComponent allowedEc in allowedConnections)
                    {
                        // Matches by GameObject name, so any piece with the same name counts as an
                        // allowed type.
                        if (allowedEc.name == currentEquipmentComponent.name) 
                        {
                            // reporting
                            DebugReport("Match: " + ec.name);

							if(!(componentConnection.IsOccupied)) // connection free?
							{
								bool allowed;
								
								// If AllowAttachIfConnected is set, the line is green only when
								// the host piece itself is already attached.
								if(componentConnection.AllowAttachIfConnected == false) {
									allowed = true;
								}
								else{ // AllowAttachIfConnected == TRUE
									if(componentConnection.AllowAttachIfConnected && ec.IsAttached) {
										allowed = true;
									}
									else { // AllowAttachIfConnected && IsAttached == false
										allowed = false;
									}
								}

								// Get a line
								VectorLine line = new VectorLine (ec.name + " line", new Vector3[] {componentConnection.connectionPoint.transform.position, currentEquipmentComponent.transform.position}, GetLineMaterial(allowed), lineWidth); 
								VisualGuideLines.Add(line);	
								lineConnectionPoints.Add(line, componentConnection.connectionPoint);
								
							}
							else // connection occupied
							{
								// Occupied points still get a line, always in the not-allowed
								// material.
								VectorLine line = new VectorLine (ec.name + " line", new Vector3[] {componentConnection.connectionPoint.transform.position, currentEquipmentComponent.transform.position}, notAllowedConnectionMaterial, lineWidth); 
								VisualGuideLines.Add(line);	
								lineConnectionPoints.Add(line, componentConnection.connectionPoint);
							}
                        }
                    }//Connections
                }



            }//ec
            toInit = false;
        }
			else 
			{
				// update marker position
				if(MarkerControlDict.Count > 0) 
				{

					foreach(KeyValuePair<MarkerControl, Transform> pair in MarkerControlDict) 
					{
						pair.Key.UpdateMarker(pair.Value.position);
					}

				}	



				// if lineConnectionPoints has the exact same transform.position, lines are constant				
				if(VisualGuideLines.Count > 0) 
				{
						
					foreach (VectorLine line in VisualGuideLines) 
						
					{
						Vector3 p1Target = lineConnectionPoints[line].transform.position;

						line.points3[0].Set(p1Target.x, p1Target.y, p1Target.z);

						// The line ends 90% of the way toward the dragged piece, so it stops
						// short. With A=(0,0,0) and B=(10,0,0) the end is at (9,0,0).
						Vector3 lineEnd = LerpByPercent(p1Target, currentEquipmentComponent.transform.position, 0.9f);
						line.points3[1].Set(lineEnd.x, lineEnd.y, lineEnd.z);

						line.Draw3D();

						// we need to scale the X-val (or decrease V-val) of the UV to prevent stretching image at larger lengths					
						line.SetTextureScale(1.0f, 0.5f); //attempting to remedy getting stretched and distorted vis guides
						
					}//line



				} // end count > 0, exit if clause
				else 
				{
					return; // exit out of this method
				}

			}
			
    } // ProvideVisualGuides
    


    /// <summary>
    /// Destroys every line, forgets their points and re-arms the build step. MarkerControlDict is
    /// not cleared here.
    /// </summary>
    public void CleanUpVisualGuides() {

        int count = VisualGuideLines.Count;

        for (int i = 0; i < count; i++) 
        {
            VectorLine line;
            line = VisualGuideLines[i];
            VectorLine.Destroy(ref line);			
        }

        // clearout line list
        VisualGuideLines.Clear();
        lineConnectionPoints.Clear();
        toInit = true;
    }


    private Material GetLineMaterial(bool allowed) 
    {
        if (allowed) { return allowConnectionMaterial; }
        else { return notAllowedConnectionMaterial; }
    }

    // I want to get the materials passed into me, externally set, not do the loading thing
    public void SetMaterials(Material allowedMat, Material notAllowedMat) {
        allowConnectionMaterial = allowedMat;
        notAllowedConnectionMaterial = notAllowedMat;
    }


	public void MarkerInit(GameObject marker, GameObject mContainer)
	{
		markerPrefab = marker;
		markerContainer = mContainer;


	}

	/// <summary>
	/// Linear interpolation with no clamping: x above 1 goes past B.
	/// </summary>
	private Vector3 LerpByPercent(Vector3 A, Vector3 B, float x)
	{
		return (x*(B-A))+A;
	}

}// end class
