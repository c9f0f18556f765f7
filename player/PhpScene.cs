// Demo scene "Php": the Php script on an object with the GUIText it shows the scores on. The scores
// page it posts to is the site stand-in (SiteStandIn, setting GAME_SITE=on).
using UnityEngine;

public static class PhpScene
{
	public static void Build ()
	{
		GameObject go = SceneKit.Go ("Php");
		go.AddComponent<GUIText> ();
		go.AddComponent<Php> ();
	}
}
