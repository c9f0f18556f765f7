using System;
using System.Globalization;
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

	static Transform Find (string name) { return Player.Object (name).transform; }

	[Fact]
	public void ExtendedCoroutineLogsTheNestedIndexesThenTheFirstFloatYielded ()
	{
		Player.Load ("ExtendedCoroutine");
		Player.Wait (13f);
		Assert.Equal (Enumerable.Range (0, 10).Select (i => "index: " + i).Append ("return value: 1"), Engine.Log);
	}

	[Fact]
	public void JobManagerButtonsMakeStartPauseKillAndChainJobs ()
	{
		Player.Load ("JobManager");
		Player.Do ("click MakePausedJob");
		Player.Wait (1.5f);
		Assert.Equal (new [] { "Creating paused job" }, Engine.Log);
		Player.Do ("click StartMadePausedJob");
		Player.Wait (1.5f);
		Player.Do ("click PauseJob");
		int paused = Engine.Log.Count;
		Player.Wait (2f);
		Assert.Equal (paused, Engine.Log.Count);
		Player.Do ("click UnpauseJob");
		Player.Do ("click KillJobWithDelay");
		Player.Wait (2.9f);
		Assert.DoesNotContain ("Job was done! Was it killed: True", Engine.Log);
		Player.Wait (0.2f);
		Assert.Equal ("Job was done! Was it killed: True", Engine.Log.Last ());

		Player.Do ("click CreateChildJobs");
		Player.Wait (8f);
		Assert.Equal (new [] { "Print after delay: I am the parent job" }.Concat (Enumerable.Range (0, 6).Select (i => "Print after delay: Job number: " + i)).Append ("Parent job done"),
			Engine.Log.Skip (Engine.Log.IndexOf ("Print after delay: I am the parent job")));

		Player.Do ("click MakePausedJob");
		Player.Do ("click StartMadePausedJob");
		Player.Do ("click KillJob");
		Player.Wait (1f);
		Assert.Equal ("Job was done! Was it killed: True", Engine.Log.Last ());
	}

	[Fact]
	public void EnemyControllerDamageLowersTheHealthBarByThreeEveryHalfSecond ()
	{
		Player.Load ("EnemyController");
		Player.Wait (1.1f);
		Assert.Equal ("HealthBar/Health: 97", Player.Show ());
		Player.Wait (0.5f);
		Assert.Equal ("HealthBar/Health: 94", Player.Show ());
		Assert.Equal (0.94f, Player.Object ("Slider").GetComponent<UISlider> ().sliderValue, 5);
	}

	[Fact]
	public void ThreadingTestCountsOnAWorkerThreadAndReportsBackThroughLoom ()
	{
		Player.Load ("ThreadingTest");
		// one worker is enough: each further Update would start another
		Player.Object ("ThreadingTest").GetComponent<ThreadingTest> ().enabled = false;
		for (int i = 0; i < 300 && !Engine.Log.Contains ("new thread done!"); i++) {
			System.Threading.Thread.Sleep (10);
			Player.Frames (1);
		}
		Assert.Equal ("Update", Engine.Log [0]);
		Assert.Equal (Enumerable.Range (0, 10000).Select (i => "Index (new thread): " + i), Engine.Log.Skip (1).Take (10000));
		Assert.Equal ("new thread done!", Engine.Log.Last ());
	}

	[Fact]
	public void RequestParametersTestShowsAuthorAndCompanyFromThePageUrlOrNA ()
	{
		Player.Load ("RequestParametersTest");
		Player.Wait (2.1f);
		Assert.Equal ("RequestParametersTest/Author: author N/A\nRequestParametersTest/Company: company N/A", Player.Show ());
		Environment.SetEnvironmentVariable ("GAME_URL", "http://www.game-site.example/demo.html?author=Ana%20Lee&company=Lab");
		try {
			Player.Load ("RequestParametersTest");
			Player.Wait (2.1f);
		} finally {
			Environment.SetEnvironmentVariable ("GAME_URL", null);
		}
		Assert.Equal ("RequestParametersTest/Author: Ana Lee\nRequestParametersTest/Company: Lab", Player.Show ());
	}

	[Fact]
	public void GravityHoleLogsSpheresEnteringAndLeavingPullsOneAndPushesTheRepelledOneBack ()
	{
		Player.Load ("GravityHole");
		Player.Wait (1f);
		Assert.Equal (new [] { "Collided with: Attracted", "Collided with: Repelled", "Not collided anymore with: Repelled" }, Engine.Log);
		Assert.True (Player.Object ("Attracted").GetComponent<Rigidbody> ().velocity.x < -2f);
		Assert.True (Player.Object ("Repelled").GetComponent<Rigidbody> ().velocity.y > 0f);
		Player.Wait (1f);
		Assert.Equal ("Not collided anymore with: Attracted", Engine.Log.Last ());
		Assert.True (Find ("Attracted").position.x < -2.5f);
	}

	[Fact]
	public void SpringTestPushesAndTurnsTheBodyAndItsLinesFollowTheKids ()
	{
		Player.Load ("SpringTest");
		Player.Wait (2f);
		Transform root = Find ("O"), kid = Find ("H2");
		Assert.True (root.position.x > 0.3f);
		Assert.True (root.eulerAngles.x > 10f);
		Vector3[] line = Player.Object ("H2-O").GetComponent<Vectrosity.VectorObject3D> ().drawnPoints;
		Assert.Equal (new [] { root.position, kid.position }, line);
	}

	[Fact]
	public void HierarchyLogsTheCompositeTreeThenThePathOfItsRoot ()
	{
		Player.Load ("Hierarchy");
		Assert.Equal (new [] { "-1 ROOT", "-3 LegTree", "-5 femur", "-5 tibia", "Hierarchy/LegTree/femur" }, Engine.Log);
	}

	[Fact]
	public void PointsOnSphereSpreadsSixteenYellowAndRedSpheres ()
	{
		Player.Load ("PointsOnSphere");
		Transform[] spheres = Find ("PointsOnSphere").Cast<Transform> ().ToArray ();
		Assert.Equal (16, spheres.Length);
		Assert.True (Vector3.Distance (new Vector3 (3.48f, -9.375f, 0f), spheres [0].position) < 0.01f);
		Assert.All (spheres, s => Assert.Equal (10f, s.position.magnitude, 3));
		Assert.Equal (Color.yellow, spheres [0].renderer.material.color);
		Assert.Equal (Color.red, spheres [1].renderer.material.color);
	}

	[Fact]
	public void TimerTestWidensItsBarTenUnitsASecond ()
	{
		Player.Load ("TimerTest");
		Player.Wait (1f);
		Assert.Equal (0.01f + 10f * 31 / 30, Find ("Timer").localScale.x, 3);
	}

	[Fact]
	public void RotationTestTurnsToLookAtItsTarget ()
	{
		Player.Load ("RotationTest");
		Assert.True (Vector3.Distance (Vector3.right, Find ("RotationTest").forward) < 1e-4f);
	}

	[Fact]
	public void TestingClassPinsItsPositionToSomeVec3 ()
	{
		Player.Load ("TestingClass");
		Find ("TestingClass").GetComponent<TestingClass> ().SetPosition (Vector3.zero);
		Player.Frames (1);
		Assert.Equal (new Vector3 (1f, 2f, 3f), Find ("TestingClass").position);
	}

	[Fact]
	public void CubeControlRollsOverAnEdgeOnAKeyAndTurnsOnAClick ()
	{
		Player.Load ("CubeControl");
		Player.Do ("key W");
		Player.Wait (1f);
		Transform cube = Find ("CubeControl");
		Assert.True (Vector3.Distance (new Vector3 (0f, 0f, 1f), cube.position) < 1e-4f);
		Assert.True (Vector3.Distance (Vector3.forward, cube.up) < 1e-3f);
		Player.Do ("click CubeControl");
		Player.Wait (0.3f);
		Assert.True (Vector3.Distance (Vector3.right, cube.up) < 1e-3f);
	}

	[Fact]
	public void CubeEasingStartButtonEasesTheCubeToTenLoggingItsPosition ()
	{
		Player.Load ("CubeEasing");
		Player.Do ("click Start");
		Player.Wait (1.1f);
		Assert.Equal ("(0.0, 0.0, 0.0)", Engine.Log [0]);
		Assert.Contains ("(5.0, 0.0, 0.0)", Engine.Log);
		Assert.InRange (Find ("Cube").position.x, 9.9f, 10f);
	}

	[Theory]
	[InlineData ("CubeOnClick", "CubeOnClick", "CLICKED!")]
	[InlineData ("Drag", "Drag", "OnClick!")]
	[InlineData ("HelpButton", "HelpButton", "HELP")]
	[InlineData ("GOLabel", "Button", "Name: Button")]
	public void AClickOnTheScriptsObjectIsLogged (string scene, string clicked, string line)
	{
		Player.Load (scene);
		Player.Do ("click " + clicked);
		Assert.Equal (new [] { line }, Engine.Log);
	}

	[Fact]
	public void DragLogsEachMoveOfAMouseDrag ()
	{
		Player.Load ("Drag");
		Player.Do ("uidrag Drag 30 0");
		Assert.Equal (new [] { "Drag!", "Drag!", "Drag!" }, Engine.Log);
	}

	[Fact]
	public void WarningControlLogsItsObjectSwitchedOnAndOff ()
	{
		Player.Load ("WarningControl");
		Player.Object ("WarningControl").SetActive (false);
		Assert.Equal (new [] { "Enabled!", "Disabled" }, Engine.Log);
	}

	[Fact]
	public void BackwidthLogsScreenWidthAndPanelWidths ()
	{
		Player.Load ("backwidth");
		Assert.Equal (new [] { "SW: 1024 LPW: 300 RPW: 700" }, Engine.Log);
	}

	[Fact]
	public void ExtractRadiusFromChemDBListsTheVanDerWaalsRadiusOfEveryElement ()
	{
		Player.Load ("ExtractRadiusFromChemDB");
		string[] rings = Engine.Log.Last ().Split ('\n');
		Assert.Equal (119, rings.Length);
		Assert.Equal ("{\"H\",120},", rings [0]);
		Assert.Equal ("{\"Na\",227},", rings [10]);
	}

	[Fact]
	public void ElementControlTurnsBlueAndLogsClicks ()
	{
		Player.Load ("ElementControl");
		Player.Do ("click ElementControl");
		Assert.Equal (Color.blue, Player.Object ("Background").GetComponent<UISprite> ().color);
		Assert.Equal (new [] { "Element  clicked" }, Engine.Log);
	}

	static Vector3 Scale (string view, string element = "Na")
	{
		Player.Load (view + " " + element);
		return Find ("radius").localScale;
	}

	[Fact]
	public void EachSinglePropertyCardViewDrawsItsElementsValue ()
	{
		Assert.Equal (41.916f * 1.8f + 10, Scale ("AtomicRadiusCardControl").x, 3);
		Assert.Equal (0.6354f * 22.99f + 10, Scale ("AtomicWeightCardControl").y, 3);
		Assert.Equal (0.03270703f * 1156.09f + 10, Scale ("BoilingPointCardControl").y, 3);
		Assert.Equal (0.7253886f * 166 + 10, Scale ("CovalentRadiusCardControl").x, 3);
		Assert.Equal (0.531f * 52.9f + 10, Scale ("ElectronAffinityCardControl").y, 3);
		Assert.Equal (50 * 0.93f + 0.01f, Scale ("ElectronegativityCardControl").y, 3);
		Assert.Equal (0.04f * 370.94f + 40, Scale ("MeltingPointCardControl").y, 3);
		Assert.Equal (0.5032f * 227 + 10, Scale ("VanDerWaalsRadiusCardControl").x, 3);
		Assert.Equal (1.8421053f * 0.11f + 10, Scale ("AbundanceCardControl", "Fe").x, 3);
		Assert.Equal ("", Player.Object ("radius").GetComponent<UISprite> ().spriteName);
		Player.Load ("ValenceCardControl");
		Assert.Contains ("ValenceCardControl/valence: 1", Player.Show ());
		Player.Load ("DiscoveryYearCardControl");
		Assert.Contains ("DiscoveryYearCardControl/year: 1807", Player.Show ());
		Player.Load ("CrystalStructureCardControl Fe");
		Assert.Contains ("CrystalStructureCardControl/index: 26", Player.Show ());
		Assert.Equal (ChemDB.GetElementColorType ("Fe"), Player.Object ("color").GetComponent<UISprite> ().color);
	}

	[Fact]
	public void TheAbundanceCardRedrawsForAnotherPropertyAndTheBoilingPointCardReadsDotDecimals ()
	{
		Player.Load ("AbundanceCardControl Fe");
		UISprite radius = Player.Object ("radius").GetComponent<UISprite> ();
		Messenger<ElementProperty>.Broadcast ("AbundanceChanged", ElementProperty.PERCENTAGE_IN_OCEANS);
		Assert.Equal ("X", radius.spriteName);
		Assert.Equal (Vector3.one, radius.transform.localScale);
		Messenger<ElementProperty>.Broadcast ("AbundanceChanged", ElementProperty.PERCENTAGE_IN_EARTHS_CRUST);
		Assert.Equal ("", radius.spriteName);
		Assert.Equal (0.32857144f * 5.63f + 10, radius.transform.localScale.x, 3);

		Player.Load ("BoilingPointCardControl Na");
		CommaLocale.Run (() => {
			Application.LoadLevel ("BoilingPointCardControl Na");
			Player.Frames (2);
		});
		Assert.Equal (0.03270703f * 1156.09f + 10, Find ("radius").localScale.y, 3);
	}

	[Fact]
	public void OptionsMenuTogglesMoveThePanelTurnTheArrowAndSlideTheKnob ()
	{
		Player.Load ("OptionsMenuControl");
		Player.Do ("click ToggleMenuButton");
		Player.Wait (2f);
		Assert.Equal (new [] { "Pos:(0.0, 0.0, 0.0)", "Pos:(0.0, 10.0, 0.0)" }, Engine.Log);
		Assert.Equal (new Vector3 (0f, 10f, 0f), Find ("MenuPanel").localPosition);
		Assert.Equal (Find ("MenuPanel").localPosition, Find ("MenuPanel").GetComponent<SpringPanel> ().target);

		Player.Load ("ToggleMenuButtonControl");
		Player.Wait (0.6f);
		Assert.Equal (new [] { "OnSpriteRotationTweenFinished" }, Engine.Log);
		Assert.Equal (270f, Find ("Arrow").localRotation.eulerAngles.z, 3);

		Player.Load ("UISlidingCheckboxControl");
		Player.Do ("click Button");
		Player.Wait (0.2f);
		Assert.Equal (new Vector3 (-20f, 0f, 0f), Find ("Sliding").localPosition);
		Player.Do ("click Background");
		Player.Wait (0.2f);
		Assert.Equal (new Vector3 (20f, 0f, 0f), Find ("Sliding").localPosition);
		GameObject box = Player.Object ("UISlidingCheckboxControl");
		box.SetActive (false);
		box.SetActive (true);
		Player.Do ("click Button");
		Player.Wait (0.2f);
		Assert.Equal (new Vector3 (-20f, 0f, 0f), Find ("Sliding").localPosition);
	}

	static T Loaded<T> (string scene) where T : Component
	{
		Player.Load (scene);
		return Player.Object (scene).GetComponent<T> ();
	}

	[Fact]
	public void LayoutHelpersSetClipRangesFromTheScreenTameTheScrollWheelAndScrollTextures ()
	{
		Assert.Equal (1024f, Loaded<UIPanel> ("AdjustClipping").clipRange.z);
		Assert.Equal ("(-204.8, 0.0, 683.0, 768.0)", Loaded<UIPanel> ("AutoAdjustPanel").clipRange.ToString ());
		Assert.Equal ("(0.0, 0.0, 960.0, 0.0)", Loaded<UIPanel> ("ClippingAdjustment").clipRange.ToString ());
		UIDraggablePanel drag = Loaded<UIDraggablePanel> ("ScrollFix");
		Assert.Equal (-0.05f, drag.scrollWheelFactor, 5);
		Assert.Equal (0.2f, drag.momentumAmount, 5);
		UITexture background = Loaded<UITexture> ("BackgroundControl");
		Player.Wait (10f);
		Assert.Equal (0.01f, background.material.mainTextureOffset.x, 4);
		Assert.Equal (background.material.mainTextureOffset.x / 2, background.material.mainTextureOffset.y, 6);
		UITexture offset = Loaded<UITexture> ("BackgroundOffsetControl");
		Player.Wait (2f);
		Assert.Equal (0.05f * 61 / 30, offset.material.mainTextureOffset.x, 5);
		Assert.Equal (offset.material.mainTextureOffset.x, offset.material.mainTextureOffset.y);
	}
}
