/*
 * Spins an atom transform about a fixed tilted axis. On the first frame oscillate is set, it also
 * starts an oscillation coroutine for every core particle found under this object.
 */
using UnityEngine;

public class AtomCoreControl : MonoBehaviour 
{
	public Transform atom;
	public AtomCoreParticle[] atomCoreParticles;

	public bool rotate;
	float angle;

	public bool oscillate;
	bool oscillatorStarted;

	void Start () 
	{
		atomCoreParticles = GetComponentsInChildren<AtomCoreParticle>();
	}

	void Update () 
	{
		if (rotate)
		{
			angle = Time.deltaTime * 0.2f;
			atom.RotateAround(Vector3.right + Vector3.up * 0.5f + Vector3.forward, angle);
		}

		if (oscillate)
		{
			if (!oscillatorStarted)
			{
				oscillatorStarted = true;
				// These coroutines run on this component, not on the particles.
				foreach (AtomCoreParticle acp in atomCoreParticles)
				{
					StartCoroutine(acp.Oscillate());
				}
			}
			else
			{
				return;
			}
		}
	}
}
