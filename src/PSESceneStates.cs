/*
 * Holds the states of the periodic-table scene. The init state shows the 3D main menu on begin and
 * hides it on end. The table state switches the data UI, element info, table control, labels and
 * type overlays on in begin and off in end. Also holds a CB01 state and a container component that
 * creates one.
 */
using UnityEngine;

#region InitPseSceneState
public class InitPseSceneState : SKState<PSESceneControl>
{
	public override void begin ()
	{
		Debug.Log ("Init Scene State");
		_machine.context.mainMenuControl.ShowMenu ();
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
		Debug.Log ("Exit Init Scene State");
		_machine.context.mainMenuControl.HideMenu ();
	}
}
#endregion

#region TablePseSceneState
public class TablePseSceneState : SKState<PSESceneControl>
{
	/// <summary>
	/// Enables the table components, shows their objects again and turns on the label and type
	/// overlays.
	/// </summary>
	public override void begin ()
	{
		Debug.Log ("Activate PSE");
		// Each component is enabled before its object is activated, mirroring the reverse order in
		// end.
		_machine.context.dataUIControl.enabled = true;
		_machine.context.pseElementInfoControl.enabled = true;
		NGUITools.SetActive (_machine.context.pseElementInfoControl.gameObject, true);
		_machine.context.pseControl.enabled = true;
		NGUITools.SetActive (_machine.context.pseControl.gameObject, true);
		NGUITools.SetActive (_machine.context.PSELabels, true);
		NGUITools.SetActive (_machine.context.PSETypes, true);
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
		// Undoes begin step by step, so leaving the table state hides everything the state showed.
		_machine.context.dataUIControl.enabled = false;
		_machine.context.pseElementInfoControl.enabled = false;
		NGUITools.SetActive (_machine.context.pseElementInfoControl.gameObject, false);
		_machine.context.pseControl.enabled = false;
		// CleanUp runs on the table control after it is disabled and before its object is
		// deactivated.
		_machine.context.pseControl.CleanUp ();
		NGUITools.SetActive (_machine.context.pseControl.gameObject, false);
		NGUITools.SetActive (_machine.context.PSELabels, false);
		NGUITools.SetActive (_machine.context.PSETypes, false);
	}
}
#endregion

#region CB01
#region StateContainer
[System.Serializable]
public class StatesContainer : MonoBehaviour
{
	/// <summary>
	/// The field initializer gives each container a fresh CB01TestState.
	/// </summary>
	public SKState<scCB01ChapterI_Basics> state = new CB01TestState();	
}
#endregion // StateContainer

#region CB01States
[System.Serializable]
public class CB01TestState : SKState<scCB01ChapterI_Basics>
{
	public override void begin ()
	{
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
	}

}
#endregion // CB01States
#endregion // CB01
