/*
 * Holds the settings of one platform build and gives subclasses helpers that hide or remove scene
 * objects by name; setting IsMobile to true also stops the screen from sleeping.
 */
using UnityEngine;

public abstract class Build {

	private bool isMobile;

	public Build(string name, bool isMobile, bool scrollCorrection, string version){

		Name = name;
		// Assigns through the IsMobile setter, so a mobile build sets the sleep timeout as soon as
		// it is constructed.
		IsMobile = isMobile;
		ScrollCorrection = scrollCorrection;
		Version = version;
	
	}

	public string Name {

		get;
		set;
	}

	public bool IsMobile {
		get{

			return isMobile;
		}
		set{

			isMobile = value;
			if( isMobile ){
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
			}
		}
	}

	public bool ScrollCorrection {

		get;
		set;
	}

	public string Version {

		get;
		set;
	}

	public void DeactivateObjects(params string[] objectsToDeactivate){

		foreach(string name in objectsToDeactivate ) {
			GameObject go = GameObject.Find(name);
			if (go) {
				NGUITools.SetActive (go,false);
			}
		}
	}

	public void DeleteObjects(params string[] objectsToDelete){

		foreach(string name in objectsToDelete ) {
			GameObject go = GameObject.Find(name);
			if (go) {
				NGUITools.Destroy(go);
			}
		}
	}
}
