/*
 * Fills the attached label once at start with the build type and build ID, shown as "[type/id]".
 */
using UnityEngine;

[RequireComponent (typeof(UILabel))]
public class BuildInfoDisplay : MonoBehaviour
{
	private UILabel mLabel;
	
	void Start()
	{
		mLabel = GetComponent<UILabel>();
		mLabel.text = "[" + Singleton<MasterGameInit>.Instance.GameBuildType.ToString() + "/" + Singleton<MasterGameInit>.Instance.GameBuildID + "]";
	}
}
