/*
 * These tests cover the lab bench scene, where equipment is dragged with one or two fingers, snaps
 * onto connection points of other pieces, and shows hover and selection labels. Screen points are
 * given for a 1024 by 768 view, and Player.Do turns "drag", "drag2", "tap" and "mouse" commands
 * into input at those points. After a snap the tests read the parent in the Transform hierarchy,
 * because a piece that snaps on is parented to the connection point it used. Positions are
 * compared with tolerances, either through Near or with ranges.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class LabTests
{
	// Screen points (1024 x 768) of the bench as the lab camera sees it.
	const string Flask = "711 284", Clamp = "445 350", RodAtClampHeight = "312 350", Ring = "578 317", RodAtRingHeight = "312 317";

	static Transform Piece (string name) { return Player.Object (name).transform; }

	/// <summary>
	/// Fails when the two points are 0.01 or more apart, and the failure message shows both
	/// vectors.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual) { Assert.True (Vector3.Distance (expected, actual) < 0.01f, expected + " != " + actual); }

	[Fact]
	public void DraggingAPieceWithOneFingerMovesItAlong ()
	{
		Player.Load ("lab");
		// Moving 100 pixels to the left takes the flask to about x = 1.5 in world units, as the
		// range below expects.
		Player.Do ("drag " + Flask + " 611 284");
		Vector3 flask = Piece ("GErlenmayerFlask").position;
		Assert.InRange (flask.x, 1.4f, 1.6f);
		Assert.InRange (flask.y, 0.45f, 0.55f);
		Assert.Contains ("Entered DragControlTouchProcessor State", Engine.Log);
		// A velocity change upward, after three frames, must lift the flask by about 0.1, showing
		// that physics still moves it after the drag.
		Piece ("GErlenmayerFlask").GetComponent<Rigidbody> ().AddForce (Vector3.up, ForceMode.VelocityChange);
		Player.Frames (3);
		Assert.InRange (Piece ("GErlenmayerFlask").position.y, 0.55f, 0.65f);
	}

	[Fact]
	public void TheClampDroppedOnTheRodAttachesThereAndPulledSidewaysComesOffAndGoesBackOn ()
	{
		Player.Load ("lab");
		Player.Do ("drag " + Clamp + " " + RodAtClampHeight);
		Transform clamp = Piece ("HClamp");
		Assert.Equal ("Rod", clamp.parent.name);
		// Once attached, the clamp's x is taken from the rod, -3 to two decimal places, not from
		// the release point.
		Assert.Equal (-3f, clamp.position.x, 2);
		Assert.InRange (clamp.position.y, 1.45f, 1.55f);

		// Dragging from the rod at clamp height picks up the clamp and pulls it away sideways,
		// which detaches it, so its parent becomes null.
		Player.Do ("drag " + RodAtClampHeight + " 412 350");
		Assert.Null (clamp.parent);
		Assert.InRange (clamp.position.x, -1.6f, -1.4f);

		Player.Do ("drag 412 350 " + RodAtClampHeight);
		Assert.Equal ("Rod", clamp.parent.name);
	}

	[Fact]
	public void OnAStandWithTwoPointsForTheClampTheClampTakesTheFirstAndFreesItWhenPulledOff ()
	{
		Player.Load ("lab");
		HSupportStand stand = Player.Object ("HSupportStand").GetComponent<HSupportStand> ();
		// LabScene.Connection is private and static, so it is found and called through reflection
		// to build an extra UpperRod connection point three units up.
		MethodInfo connection = typeof (LabScene).GetMethod ("Connection", BindingFlags.NonPublic | BindingFlags.Static);
		ComponentConnection upper = (ComponentConnection)connection.Invoke (null, new object [] { stand, "UpperRod", new Vector3 (0, 3, 0), false, Player.Object ("HClamp").GetComponent<HClamp> () });
		// The new point is placed between the two existing ones, so the clamp has two possible
		// points ahead of any others.
		stand.connections = new [] { stand.connections [0], upper, stand.connections [1] };
		Player.Do ("drag " + Clamp + " " + RodAtClampHeight);
		Assert.Equal ("Rod", Piece ("HClamp").parent.name);
		Player.Do ("drag " + RodAtClampHeight + " 412 350");
		Assert.Null (Piece ("HClamp").parent);
		// After the clamp comes off, no connection point may still be marked occupied, including
		// the one it took.
		Assert.All (stand.connections, c => Assert.False (c.IsOccupied));
	}

	[Fact]
	public void TwoFingerDragTurnsAPieceAboutTheUpAxis ()
	{
		Player.Load ("lab");
		Player.Do ("drag2 " + Flask + " 811 284");
		Transform flask = Piece ("GErlenmayerFlask");
		// A 100-pixel two-finger drag turns the flask by 45.8 degrees about y while its x stays at
		// 3, so it is rotated and not moved.
		Assert.Equal (45.8f, flask.eulerAngles.y, 1);
		Assert.Equal (3f, flask.position.x, 3);
	}

	[Fact]
	public void WhileDraggingGuideLinesRunToTheConnectionsGreenWhereAllowedRedWhereNotAndGoOnRelease ()
	{
		Player.Load ("lab");
		// "hold" leaves the finger down, so the guide lines can be checked while the drag is still
		// in progress.
		Player.Do ("drag " + Clamp + " 400 350 hold");
		GameObject toRod = Player.Object ("HSupportStand line");
		Assert.Equal (Color.green, toRod.renderer.material.color);
		// The line from the clamp to the stand starts at the stand's connection point, (-3, 2, 0).
		Near (new Vector3 (-3, 2, 0), toRod.GetComponent<Vectrosity.VectorObject3D> ().drawnPoints [0]);
		Player.Do ("release");
		Assert.Null (Player.Object ("HSupportStand line"));

		Player.Do ("drag " + Flask + " 650 284 hold");
		// The flask may not attach to the clamp while the clamp is loose, so its guide line is
		// red.
		Assert.Equal (Color.red, Player.Object ("HClamp line").renderer.material.color);
	}

	[Fact]
	public void TappingAPieceShowsItsNameInTheLabelOverIt ()
	{
		Player.Load ("lab");
		Player.Do ("tap " + Clamp);
		Assert.Contains ("SelectionGUIHardware/Name: HClamp", Player.Show ());
		Vector3 over = Camera.main.WorldToScreenPoint (Piece ("HClamp").Find ("GUIPlacement").position);
		Vector3 label = Player.Object ("SelectionGUIHardware").transform.localPosition;
		// The label is placed in coordinates centred on the screen: the screen point of
		// GUIPlacement minus half of 1024 and 768, rounded. For example, 600 across gives 88.
		Assert.Equal (Mathf.Round (over.x - 512), label.x);
		Assert.Equal (Mathf.Round (over.y - 384), label.y);
	}

	[Fact]
	public void ClickingTheGasRegulatorTurnsTheFlameOffAndOn ()
	{
		Player.Load ("lab");
		Renderer flame = Player.Object ("Flame").renderer;
		Assert.True (flame.enabled);
		Player.Do ("click GasRegulator");
		Assert.False (flame.enabled);
		Player.Do ("click GasRegulator");
		Assert.True (flame.enabled);
		Assert.Contains ("Burner lighted!", Engine.Log);
	}

	[Fact]
	public void HoveringAPieceAfterATouchShowsItsNameInTheHoverLabel ()
	{
		Player.Load ("lab");
		Player.Do ("mouse " + Flask);
		// Hovering does nothing until some touch has happened, so the first mouse move shows no
		// hover label.
		Assert.DoesNotContain ("HoverGUI/Label", Player.Show ());
		// A drag over empty bench away from the equipment counts as that first touch.
		Player.Do ("drag 900 700 950 700");
		Player.Do ("mouse " + Flask);
		Assert.Contains ("HoverGUI/Label: GErlenmayerFlask", Player.Show ());
		Player.Do ("mouse 900 700");
		Assert.DoesNotContain ("HoverGUI/Label", Player.Show ());

		// A bare collider on the equipment layer, with no equipment component, checks that
		// hovering over it logs no exception.
		GameObject shelf = new GameObject ("Shelf");
		shelf.layer = LabScene.EquipmentLayer;
		shelf.transform.position = new Vector3 (0, 3, 0);
		shelf.AddComponent<BoxCollider> ();
		Player.Do ("mouse " + Flask);
		Vector3 onShelf = Camera.main.WorldToScreenPoint (shelf.transform.position);
		Player.Do ("mouse " + onShelf.x + " " + onShelf.y);
		Assert.DoesNotContain (Engine.Log, line => line.Contains ("Exception"));
	}

	[Fact]
	public void TheFlaskHangsFromTheClampOnlyOnceTheClampIsOnTheStand ()
	{
		Player.Load ("lab");
		// The flask is dropped where the clamp's jaw will later be, while the clamp is still
		// loose, so it must not attach.
		Player.Do ("drag " + Flask + " 462 350");
		Transform flask = Piece ("GErlenmayerFlask");
		Assert.Null (flask.parent);
		Player.Do ("drag " + Clamp + " " + RodAtClampHeight);
		// Once the clamp is on the rod, dragging the flask to the jaw hangs it there, with its
		// neck lined up with the jaw.
		Player.Do ("drag 462 350 330 350");
		Assert.Equal ("Jaw", flask.parent.name);
		Near (Piece ("HClamp").Find ("Jaw").position, flask.Find ("Neck").position);
	}

	[Fact]
	public void TheBeakerWithNoAttachmentPointSitsOnTheTopOfTheRingOnTheStand ()
	{
		Player.Load ("lab");
		Player.Do ("drag " + Ring + " " + RodAtRingHeight);
		Assert.Equal ("RingPoint", Piece ("HSupportRing").parent.name);
		// The beaker has no connection point of its own, so it lands on the ring's Top at (-2.5,
		// 1.1, 0).
		Player.Do ("drag 811 278 346 317");
		Transform beaker = Piece ("GBeaker");
		Assert.Equal ("Top", beaker.parent.name);
		Near (new Vector3 (-2.5f, 1.1f, 0), beaker.position);
	}
}
