/*
 * Facebook build settings that strip scene objects by name once the base fields are set.
 */
using UnityEngine;

public class BuildFacebook : Build {

	public BuildFacebook(string name, bool isMobile, bool scrollCorrection, string version) : base(name, isMobile, scrollCorrection, version){
		
		DeleteObjects (new string[]{"ShareButton"});

	}

	public BuildFacebook(string name, bool isMobile, bool scrollCorrection, string version, params string[] GOToDelete) : base(name, isMobile, scrollCorrection, version){
		
		// Hides Exit instead of deleting it, then deletes the caller's names.
		DeactivateObjects(new string[]{"Exit"});
		DeleteObjects (GOToDelete);

	}
}
