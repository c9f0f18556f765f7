// Stand-in for the Loom threading helper: RunAsync runs an action on a worker thread, QueueOnMainThread
// hands an action back to the main thread, where the frame driver runs the queue at the end of each frame.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public class Loom
{
	static readonly List<Action> queue = new List<Action> ();

	static Loom ()
	{
		Engine.FrameEnd += RunQueue;
	}

	/// <summary>Runs the action on a new background thread; an exception it throws is logged.</summary>
	public static Thread RunAsync (Action action)
	{
		var thread = new Thread (() => {
			try { action (); }
			catch (Exception e) { Debug.LogException (e); }
		});
		thread.IsBackground = true;
		thread.Start ();
		return thread;
	}

	/// <summary>Queues the action for the main thread: it runs at the end of the next frame.</summary>
	public static void QueueOnMainThread (Action action)
	{
		lock (queue) queue.Add (action);
	}

	static void RunQueue ()
	{
		Action[] actions;
		lock (queue) {
			actions = queue.ToArray ();
			queue.Clear ();
		}
		foreach (Action a in actions) a ();
	}
}
