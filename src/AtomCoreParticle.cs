/*
 * Jitters a core particle: Oscillate restarts a short position tween every 0.05 seconds, and each
 * finished tween snaps the particle back to the local position recorded at Start; hovering logs
 * the particle's name.
 */
using UnityEngine;
using System.Collections;

public class AtomCoreParticle : MonoBehaviour
{
	public string Name;
	public Vector3 originalPosition;
	public bool oscillate = true;

	public virtual void Start()
	{
		Name = name;
		originalPosition = transform.localPosition;

	}

	public virtual IEnumerator Oscillate()
	{
		while(oscillate)
		{
			// The target is the current position plus up to about 0.05 on each axis.
			TweenPosition tp = TweenPosition.Begin(gameObject, 0.05f, new Vector3(NGUITools.RandomRange(-5, 5) / 100f + gameObject.transform.localPosition.x, NGUITools.RandomRange(-5, 5) / 100f + gameObject.transform.localPosition.y, NGUITools.RandomRange(-5, 5) / 100f + gameObject.transform.localPosition.z));

			tp.onFinished = OnParticleReset;

			yield return new WaitForSeconds(0.05f);
		}
	}

	void OnParticleReset(UITweener tweener)
	{
		gameObject.transform.localPosition = originalPosition;
	}

	void OnHover(bool hovered)
	{
		if(hovered)
		{
			Debug.Log ("Hovered: " + Name);
		}
	}
}
