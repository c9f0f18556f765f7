/*
 * Runs a float-returning coroutine through the StartCoroutine<float> extension, waits for it, then
 * reads its Value, logging and pausing the editor if that read throws. The tested routine waits a
 * frame, then two seconds, then a ten-second nested logger, yields 1f and then throws.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class ExtendedCoroutine : MonoBehaviour
{
	IEnumerator Start()
	{
		Coroutine<float> routine = this.StartCoroutine<float>(TestNewRoutineGivesException());

		yield return routine.coroutine;
		
		try
		{
			Debug.Log ("return value: " + routine.Value);
		}
		catch (Exception e)
		{
			Debug.Log(e.Message);
			Debug.Break();
		}
	}

	IEnumerator NestedCoroutine()
	{
		for (int index = 0; index < 10; index++)
		{
			yield return new WaitForSeconds(1);
			Debug.Log("index: " + index);
		}
	}
	
	IEnumerator TestNewRoutineGivesException()
	{
		yield return null;
		yield return new WaitForSeconds(2);
		yield return StartCoroutine(NestedCoroutine());
		yield return 1f;
		throw new Exception("Bad thing!");
	}
}
