// Stand-in for the FingerGestures library's global gesture events. There is no touch screen: the host
// raises a gesture with the Raise methods (screen positions in pixels), and every subscriber gets it.
using UnityEngine;

public class FingerGestures
{
	public delegate void TapEventHandler (Vector2 fingerPos);
	public delegate void FingerDownEventHandler (int fingerIndex, Vector2 fingerPos);
	public delegate void FingerUpEventHandler (int fingerIndex, Vector2 fingerPos, float timeHeldDown);
	public delegate void DragBeginEventHandler (Vector2 fingerPos, Vector2 startPos);
	public delegate void DragMoveEventHandler (Vector2 fingerPos, Vector2 delta);
	public delegate void DragEndEventHandler (Vector2 fingerPos);
	public delegate void PinchMoveEventHandler (Vector2 fingerPos1, Vector2 fingerPos2, float delta);

	public static event TapEventHandler OnTap;
	public static event FingerDownEventHandler OnFingerDown;
	public static event FingerUpEventHandler OnFingerUp;
	public static event DragBeginEventHandler OnDragBegin;
	public static event DragMoveEventHandler OnDragMove;
	public static event DragEndEventHandler OnDragEnd;
	public static event DragMoveEventHandler OnTwoFingerDragMove;
	public static event DragEndEventHandler OnTwoFingerDragEnd;
	public static event PinchMoveEventHandler OnPinchMove;

	public static void RaiseTap (Vector2 pos) { if (OnTap != null) OnTap (pos); }
	public static void RaiseFingerDown (int fingerIndex, Vector2 pos) { if (OnFingerDown != null) OnFingerDown (fingerIndex, pos); }
	public static void RaiseFingerUp (int fingerIndex, Vector2 pos, float timeHeldDown) { if (OnFingerUp != null) OnFingerUp (fingerIndex, pos, timeHeldDown); }
	public static void RaiseDragBegin (Vector2 pos, Vector2 startPos) { if (OnDragBegin != null) OnDragBegin (pos, startPos); }
	public static void RaiseDragMove (Vector2 pos, Vector2 delta) { if (OnDragMove != null) OnDragMove (pos, delta); }
	public static void RaiseDragEnd (Vector2 pos) { if (OnDragEnd != null) OnDragEnd (pos); }
	public static void RaiseTwoFingerDragMove (Vector2 pos, Vector2 delta) { if (OnTwoFingerDragMove != null) OnTwoFingerDragMove (pos, delta); }
	public static void RaiseTwoFingerDragEnd (Vector2 pos) { if (OnTwoFingerDragEnd != null) OnTwoFingerDragEnd (pos); }
	public static void RaisePinchMove (Vector2 pos1, Vector2 pos2, float delta) { if (OnPinchMove != null) OnPinchMove (pos1, pos2, delta); }

	/// <summary>A whole one-finger tap as FingerGestures reports it: finger down, finger up, tap.</summary>
	public static void RaiseFingerTap (Vector2 pos)
	{
		RaiseFingerDown (0, pos);
		RaiseFingerUp (0, pos, 0f);
		RaiseTap (pos);
	}

	/// <summary>A whole one-finger drag from one point to another in the given number of moves: finger down,
	/// drag begin, the moves, drag end, finger up.</summary>
	public static void RaiseDrag (Vector2 from, Vector2 to, int moves = 1)
	{
		if (moves < 1) moves = 1;
		RaiseFingerDown (0, from);
		RaiseDragBegin (from, from);
		Vector2 last = from;
		for (int i = 1; i <= moves; i++) {
			Vector2 pos = Vector2.Lerp (from, to, (float)i / moves);
			RaiseDragMove (pos, pos - last);
			last = pos;
		}
		RaiseDragEnd (to);
		RaiseFingerUp (0, to, 0f);
	}
}
