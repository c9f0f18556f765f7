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

	[Fact]
	public void RKNTestDropsTheBallOneIntegratorStepAFrameInAJob ()
	{
		Player.Load ("RKNTest");
		Player.Frames (5);
		Assert.Equal ("Integration DONE!", Engine.Log [0]);
		string[] first = Engine.Log.First (l => l.StartsWith ("Position: ")).Split (' ');
		double h = 1.0 / 30;
		Assert.Equal (-9.81 * h * h / 2, double.Parse (first [2], System.Globalization.CultureInfo.InvariantCulture), 6);
		Assert.Equal (first [2], first [1]);
		Assert.True (Player.Object ("RKNTest").transform.position.y < -0.02f);
	}
}
