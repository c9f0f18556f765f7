/*
 * Chrome build settings; only the overload taking names removes objects, deleting each named one
 * that is found in the scene.
 */
using UnityEngine;

public class BuildChrome : Build {
	
	public BuildChrome(string name, bool isMobile, bool scrollCorrection, string version) : base(name, isMobile, scrollCorrection, version){

	}
	
	public BuildChrome(string name, bool isMobile, bool scrollCorrection, string version, params string[] GOToDelete) : base(name, isMobile, scrollCorrection, version){
		
		DeleteObjects (GOToDelete);
		
	}
}
