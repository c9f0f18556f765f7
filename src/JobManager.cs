/*
 * Drives a Job demo from NGUI buttons. One button makes an endless-logging job held in _job,
 * others start, pause, unpause, kill or delay-kill it, and another builds a parent job with six
 * delayed-print children. Handlers are wired in OnEnable and unwired in OnDisable.
 */
using UnityEngine;
using System.Collections;

public class JobManager : MonoBehaviour 
{
	/// <summary>
	/// Set only by OnMakePausedJob; the start, pause, unpause and kill handlers dereference it, so
	/// that button must be clicked first.
	/// </summary>
	private Job _job;

	public GameObject MakePausedJob;

	public GameObject StartMadePausedJob;

	public GameObject PauseJob;

	public GameObject UnpauseJob;

	public GameObject KillJob;

	public GameObject KillJobWithDelay;

	public GameObject CreateChildJobs;

	void OnEnable()
	{
		UIEventListener.Get(MakePausedJob).onClick += OnMakePausedJob;
		UIEventListener.Get(StartMadePausedJob).onClick += OnStartMadePausedJob;
		UIEventListener.Get(PauseJob).onClick += OnPauseJob;
		UIEventListener.Get(UnpauseJob).onClick += OnUnpauseJob;
		UIEventListener.Get(KillJob).onClick += OnKillJob;
		UIEventListener.Get(KillJobWithDelay).onClick += OnKillJobWithDelay;
		UIEventListener.Get(CreateChildJobs).onClick += OnCreateChildJobs;
	}

	/// <summary>
	/// Removing the same handlers keeps a disable and re-enable from subscribing them twice.
	/// </summary>
	void OnDisable()
	{
		UIEventListener.Get(MakePausedJob).onClick -= OnMakePausedJob;
		UIEventListener.Get(StartMadePausedJob).onClick -= OnStartMadePausedJob;
		UIEventListener.Get(PauseJob).onClick -= OnPauseJob;
		UIEventListener.Get(UnpauseJob).onClick -= OnUnpauseJob;
		UIEventListener.Get(KillJob).onClick -= OnKillJob;
		UIEventListener.Get(KillJobWithDelay).onClick -= OnKillJobWithDelay;
		UIEventListener.Get(CreateChildJobs).onClick -= OnCreateChildJobs;
	}

	IEnumerator WriteLog(int totalTimes)
	{
		int i = 0;
		WaitForSeconds wfs = new WaitForSeconds(1);

		// The test is inclusive, so totalTimes 3 logs i = 0 to 3, four lines a second apart.
		while (i <= totalTimes)
		{
			Debug.Log (string.Format("Writing log {0} of {1}", i, totalTimes));
			i++;
			yield return wfs;
		}
	}

	IEnumerator EndlessLog()
	{
		int i = 0;
		WaitForSeconds wfs = new WaitForSeconds(1);
		while (true)
		{
			Debug.Log ("Writing endless log: " + i);
			i++;
			yield return wfs;
		}
	}

	IEnumerator PrintWithDelay(string text, float delay)
	{
		yield return new WaitForSeconds(delay);
		Debug.Log ("Print after delay: " + text);
	}

	void OnMakePausedJob(GameObject go)
	{	
		Debug.Log ("Creating paused job");
		_job = Job.Make(EndlessLog(), false);
		// wasKilled tells Kill apart from normal completion; EndlessLog never finishes by itself.
		_job.OnJobComplete += (bool wasKilled)=>{
			Debug.Log ("Job was done! Was it killed: " + wasKilled);
		};
	}

	void OnStartMadePausedJob(GameObject go)
	{
		Debug.Log("Starting paused job");
		_job.Start();
	}

	void OnPauseJob(GameObject go)
	{
		_job.Pause();
	}

	void OnUnpauseJob(GameObject go)
	{
		_job.Unpause();
	}

	void OnKillJob(GameObject go)
	{
		_job.Kill();
	}
	void OnKillJobWithDelay(GameObject go)
	{
		_job.KillWithDelay (3);
	}

	void OnCreateChildJobs(GameObject go)
	{
		Job parentJob = Job.Make(PrintWithDelay("I am the parent job", 1), false);
		//We want the parent to know
		parentJob.OnJobComplete += (bool wasKilled)=>{
			Debug.Log ("Parent job done");
		};
		// Index runs 0 to 5 inclusive, adding six children that each print after one second.
		for (int index = 0; index <= 5 ; index++)
		{
			string text = "Job number: " + index;
			parentJob.CreateAndAddChildJob(PrintWithDelay(text, 1));
		}
		// Started only after every child is attached.
		parentJob.Start();
	}
}
