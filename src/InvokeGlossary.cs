/*
 * On click, destroys the glossary if present; otherwise creates it.
 */
using UnityEngine;

public class InvokeGlossary : MonoBehaviour {

	void OnClick() {
		GLOSSARY.Pop();
	}
}
