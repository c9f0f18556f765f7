// Stand-in for prime31's Job (the JobManager coroutine wrapper): a coroutine that can be made paused,
// started, paused, unpaused and killed (now or after a delay), with child jobs that run one after another
// when its own work is done, and an event when it completes. Jobs run on one hidden runner object that
// survives scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Job
{
	/// <summary>Raised once the job is over; the argument says whether it was killed.</summary>
	public event Action<bool> OnJobComplete;

	readonly IEnumerator coroutine;
	List<Job> childJobs;
	Job runningChild;
	bool running, paused, killed;

	Job (IEnumerator coroutine, bool startNow)
	{
		this.coroutine = coroutine;
		if (startNow) Start ();
	}

	public static Job Make (IEnumerator coroutine, bool startNow = true)
	{
		return new Job (coroutine, startNow);
	}

	public void Start ()
	{
		if (running) return;
		running = true;
		JobRunner.Instance.StartCoroutine (DoWork ());
	}

	public void Pause () { paused = true; }
	public void Unpause () { paused = false; }

	/// <summary>Stops the job (and the child job it is running); it completes with wasKilled true.</summary>
	public void Kill ()
	{
		killed = true;
		running = false;
		paused = false;
		if (runningChild != null) runningChild.Kill ();
	}

	public void KillWithDelay (float seconds) { Engine.After (seconds, Kill); }

	/// <summary>Adds a job that runs, after this job's work and the children added before it, before
	/// this job completes.</summary>
	public Job CreateAndAddChildJob (IEnumerator childCoroutine)
	{
		var child = new Job (childCoroutine, false);
		if (childJobs == null) childJobs = new List<Job> ();
		childJobs.Add (child);
		return child;
	}

	IEnumerator DoWork ()
	{
		// the first frame passes before any work, so a job started and paused at once does nothing
		yield return null;
		while (running) {
			if (paused) yield return null;
			else if (coroutine.MoveNext ()) yield return coroutine.Current;
			else {
				if (childJobs != null) {
					foreach (Job child in childJobs) {
						if (!running) break;
						runningChild = child;
						child.Start ();
						while (child.running) yield return null;
					}
					runningChild = null;
				}
				running = false;
			}
		}
		if (OnJobComplete != null) OnJobComplete (killed);
	}

	/// <summary>The behaviour the jobs' coroutines run on, on its own object kept across scene loads.</summary>
	internal class JobRunner : MonoBehaviour
	{
		static JobRunner instance;

		internal static JobRunner Instance {
			get {
				if (instance == null || !Engine.roots.Contains (instance.gameObject)) {
					var go = new GameObject ("JobManager (runner)");
					go.hideFlags = HideFlags.HideInHierarchy;
					DontDestroyOnLoad (go);
					instance = go.AddComponent<JobRunner> ();
				}
				return instance;
			}
		}
	}
}
