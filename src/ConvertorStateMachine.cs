/*
 * Three states for ConvertorControl's machine: init, display and selection. Init hides the
 * selection panel and at once switches to display. Display and selection each show their panel in
 * begin and hide it in end, so a transition hides the old panel before showing the new one.
 */
using UnityEngine;

public class ConvertorDisplayState : SKState<ConvertorControl>
{
	private GameObject displayPanel;

	public override void begin()
	{
        Debug.Log("Display State Begin");
		displayPanel = _machine.context.DisplayPanel;

        if (!displayPanel.active)
        {
            NGUITools.SetActive(displayPanel, true);
        }
        // Resetting the draggable panel makes the display list reopen at its starting scroll
        // position each time this state begins.
        UIDraggablePanel draggablePanel = displayPanel.GetComponentInChildren<UIDraggablePanel>();

        if (draggablePanel)
        {
            draggablePanel.ResetPosition();
        }

        
	}
	
	public override void update(float deltaTime)
	{

	}
	
	public override void end()
	{
        Debug.Log("Display State End");
        NGUITools.SetActive(displayPanel, false);
	}

}
public class ConvertorInitState : SKState<ConvertorControl>
{
	
	public override void begin()
	{
        NGUITools.SetActive(_machine.context.SelectionPanel, false);
        // Init never stays active. It changes state from inside its own begin.
        _machine.changeState<ConvertorDisplayState>();

	}
	
	public override void update(float deltaTime)
	{
	}
	
	public override void end()
	{

	}
	

}

public class ConvertorSelectionState : SKState<ConvertorControl>
{
	private GameObject selectionPanel;
	
	public override void begin()
	{
        Debug.Log("Selection State Begin");
		selectionPanel = _machine.context.SelectionPanel;

        if (!selectionPanel.active)
        {
            NGUITools.SetActive(selectionPanel, true);
        }
	}
	
	public override void update(float deltaTime)
	{}
	
	public override void end()
	{
        Debug.Log("Selection State End");
        NGUITools.SetActive(selectionPanel, false);
    }
}
