using UnityEngine;

/// <summary>
/// This state class hides all panels of the element description UI
/// </summary>
public class ElementPanelIdleState : SKState<ElementPanelControl>, IUpdatableData
{
	public ElementPanelIdleState ()
	{
	}

	/// <summary>
	/// Entering idle hides every tab panel. Its UpdateData only logs, so element changes refresh
	/// nothing while idle.
	/// </summary>
	public override void begin()
	{
		Debug.Log("Idle Started");
		
		_machine.context.HideAllPanels();
	}
	
	public override void update (float deltaTime)
	{
	}

	public override void end()
	{
		Debug.Log("Idle Ended");
	}
	
	public void UpdateData (string val)
	{
		Debug.Log("Data for " + val + " updated");
	}
}
