/*
 * Scene state for the Basics section. On entry it spawns the prefab registered under the name
 * Basics and gives it the scene controller, which it later uses to return to the menu.
 */
using System;
using UnityEngine;

public class CB01_BasicsState : SKState<SceneControllerCB01>
{
	public override void begin ()
	{
		Debug.Log ("CB01_BasicsState : begin");

		// The dictionary indexer throws if the scene controller's Start registered no prefab named
		// Basics.
		var cb01BasicsGO = UnityEngine.Object.Instantiate (_machine.context.lookupMenuPrefabs ["Basics"], Vector3.zero, Quaternion.identity)as GameObject;

		cb01BasicsGO.GetComponent<CB01BasicsController>().SetParentController(_machine.context);
	}

	public override void update (float deltaTime)
	{

	}
	
	public override void end ()
	{
		Debug.Log ("CB01_BasicsState : end");
	}
}
