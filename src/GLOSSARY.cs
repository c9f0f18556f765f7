using UnityEngine;

/// <summary>
/// GLOSSARY prefab can be created dynamically using GLOSSARY.I
/// AKA as a singleton
/// </summary>

public class GLOSSARY : MonoBehaviour {

	public ResultsControl resultControl;

	private static GLOSSARY instance;
	/// <summary>
	/// Builds the glossary from the "GlossaryUI" resource under the 2D UI root the first time it is
	/// needed. If that root is missing, the error is logged but creation still goes ahead.
	/// </summary>
	public static GLOSSARY I {
		get{
			if( instance == null ) {
				if(!GameObject.Find("GLOSSARY")) {

					GameObject uiRoot = GameObject.Find("UI Root (2D)"); // NGUI 2D UI_ROOT, which the Glossary prefab will be child of

					if(!uiRoot) {
						Debug.LogError("No UI 2D ROOT to attach Glossary too!");
					}
					GameObject glossaryPrefab = Resources.Load("GlossaryUI") as GameObject;
					GameObject glossaryGO = NGUITools.AddChild(uiRoot, glossaryPrefab);
					glossaryGO.name = "GLOSSARY";
					glossaryGO.AddComponent<GLOSSARY>();
					// z of -1 places the glossary in front of other 2D UI at the same depth.
					Vector3 pos = new Vector3(0f, 0f, -1f);
					glossaryGO.transform.position = pos;

					instance = glossaryGO.GetComponent<GLOSSARY>();
					instance.resultControl = glossaryGO.GetComponentInChildren<ResultsControl>();

				}
				else{
					instance = GameObject.Find("GLOSSARY").GetComponent<GLOSSARY>();
				}
			}
			return instance;

		}
	} // end static GLOSSARY I

	/// <summary>
	/// Works as a toggle: an open glossary is destroyed, otherwise a new one is created.
	/// </summary>
	public static void Pop() {
		GameObject _glossaryGO = GameObject.Find("GLOSSARY");
		if(_glossaryGO) {
			NGUITools.Destroy(_glossaryGO);
		}
		else{
			instance = GLOSSARY.I;
		}
		
	}

	/// <summary>
	/// Opening seeds the search with the given query.
	/// </summary>
	public static void Pop(string query) {
		GameObject _glossaryGO = GameObject.Find("GLOSSARY");
		if(_glossaryGO) {
			NGUITools.Destroy(_glossaryGO);
		}
		else{
			instance = GLOSSARY.I;
			instance.resultControl.SearchFieldText = query;
		}
		
	}

} // end class GLOSSARY
