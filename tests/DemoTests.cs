using System.Linq;
using UnityEngine;
using Xunit;

public class DemoTests
{
	[Fact]
	public void DuckSimulatorRenamesTwoDucksQuacksTheFlockAndCountsNone ()
	{
		Player.Load ("DuckSimulator");
		Assert.Equal (15, Engine.Log.Count);
		Assert.Contains ("NAME FUCKING CHANGED TO: QUACKERS", Engine.Log);
		Assert.Equal ("0", Engine.Log.Last ());
	}

	[Fact]
	public void RKTestPrintsTheCapacitorDischargeTable ()
	{
		Player.Load ("RKTest");
		Assert.Contains ("  0    25.0    0.50", Engine.Log);
		Assert.Contains ("  5    22.6    0.45", Engine.Log);
		Assert.Equal ("900     0.0    0.00", Engine.Log [Engine.Log.Count - 2]);
	}
}
