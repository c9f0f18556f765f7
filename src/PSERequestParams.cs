/*
 * After half a second, reads an "element" request parameter. If the chemistry database knows it,
 * the element becomes current and is broadcast to the info and activation listeners.
 */
using UnityEngine;
using System.Collections;

public class PSERequestParams : MonoBehaviour 
{
	IEnumerator Start ()
	{
		yield return new WaitForSeconds (0.5f);
		if (RequestParameters.HasKey ("element"))
		{
			string element = RequestParameters.GetValue ("element");
			if (ChemDB.GetElementName(element) != "Unknown")
			{
				PSEControl.CurrentElement = element;
				Messenger<string>.Broadcast ("UpdateInfo", element);
				Messenger<string>.Broadcast ("OnRequestActivate", element);
			}
		}
	}
}
