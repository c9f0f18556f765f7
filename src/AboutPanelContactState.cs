/*
 * State for the contact tab of an about panel. On begin it hides all panels, shows the contact
 * panel, marks its tab button active and resets the panel's scroll. On end it hides the panel and
 * marks the button inactive.
 */
using UnityEngine;

public class AboutPanelContactState : SKState<AboutPanelControl>
{
	public override void begin()
	{
		Debug.Log ("help begin");
		
		_machine.context.HideAllPanels();


		NGUITools.SetActive(_machine.context.TabPanel["Contact"], true);
		_machine.context.TabButton["Contact"].GetComponent<ElementPanelButtonControl>().SetButtonActive(Color.black);
        
        _machine.context.TabPanel["Contact"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();

	}
	
	public override void update(float deltaTime)
	{
		Debug.Log("In Update");
        reason();
	}
	public override void end()
	{
		Debug.Log ("Contact Ended");
        NGUITools.SetActive(_machine.context.TabPanel["Contact"], false);
        _machine.context.TabButton["Contact"].GetComponent<ElementPanelButtonControl>().SetButtonInactive();
		
	}
    
    public override void reason()
	{
		Debug.Log("In Reason");
	}
}
