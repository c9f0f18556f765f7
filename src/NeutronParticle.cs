/*
 * Core particle subclass whose Start adds nothing to the base Start.
 */
using UnityEngine;

public class NeutronParticle : AtomCoreParticle
{
	public NeutronParticle(string name)
	{
		this.name = name;
	}

	public override void Start()
	{
		base.Start();

	}

}
