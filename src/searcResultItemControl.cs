/*
 * Component with an empty click handler; clicks on its object do nothing.
 */
using UnityEngine;

public class searcResultItemControl : MonoBehaviour {

	void OnClick() {
	}
}
