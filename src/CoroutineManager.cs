/*
 * Singleton component; the protected constructor blocks direct construction outside subclasses.
 */
using UnityEngine;

public class CoroutineManager : Singleton<CoroutineManager>
{
	protected CoroutineManager(){}
}
