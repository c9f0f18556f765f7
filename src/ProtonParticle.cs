/*
 * Core particle subclass whose Start only calls the base Start.
 */
using UnityEngine;

public class ProtonParticle : AtomCoreParticle
{
	public ProtonParticle(string name)
	{
		this.name = name;
	}

	public override void Start()
	{
		base.Start();

	}
}
