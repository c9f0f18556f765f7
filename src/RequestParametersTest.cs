/*
 * Waits two seconds, then shows the author and company request parameters in two labels. Each
 * missing parameter is shown as an "N/A" text instead.
 */
using UnityEngine;
using System.Collections;

public class RequestParametersTest : MonoBehaviour 
{
	public UILabel author;
	public UILabel company;
	
	IEnumerator Start()
	{		
		yield return new WaitForSeconds(2f);
		
		if(RequestParameters.HasKey("author"))
		{
			string aut = RequestParameters.GetValue("author");
			Debug.Log(aut);
			author.text = aut;
		}
		else
		{
			author.text = "author N/A";
		}
		
		if(RequestParameters.HasKey("company"))
		{
			string comp = RequestParameters.GetValue("company");
			Debug.Log(comp);
			company.text = comp;
		}
		else
		{
			company.text = "company N/A";
		}
	}
}
