/*
 * Fills a sprite's fillAmount from 0 to 1 over a duration and reports progress as a fraction. In
 * the last three seconds it turns the sprite red, and at the end it raises the finish event.
 * OnEnable resets the fill, colour and warning flag. Init adds the callbacks and starts the
 * coroutine; CleanUp removes them and stops it.
 */
using UnityEngine;
using System;
using System.Collections;

public class TimerControl : MonoBehaviour {
	public UISprite timerProgress;
	QuizControl m_QuizControl;
	private event Action OnFinished;
	private event Action<float> OnReportProgress;
	bool warningTriggered = false;
	int warningLimit = 3;
	// Use this for initialization
	void Start () {
		m_QuizControl = GameObject.Find("QUIZ").GetComponent<QuizControl>();
	}
	void OnEnable(){
		// Runs on every enable, so the red warning can trigger again each time the object is
		// enabled.
		timerProgress.fillAmount = 0f;
		timerProgress.color = Color.yellow;
		warningTriggered = false;
	}
	
	public void Init(int duration, Action onFinished, float progressStep, Action<float> onReportProgress){
		OnFinished += onFinished;
		OnReportProgress += onReportProgress;
		StartCoroutine(StartTimer(duration, progressStep));
	}
	
	public void CleanUp(Action onFinished, Action<float> onReportProgress){
		OnFinished -= onFinished;
		OnReportProgress -= onReportProgress;
		timerProgress.fillAmount = 0;
		StopAllCoroutines();
	}
	
	
	IEnumerator StartTimer(int duration, float progressStep){
		int i = 1;
		float startTime = Time.time;
		float elapsedTime = Time.time-startTime;
		while(elapsedTime < duration){
			elapsedTime = Time.time-startTime;
			// Fill is elapsed time over duration, so 30 s of 60 gives 0.5.
			timerProgress.fillAmount= (1f/duration)*elapsedTime;
			if(elapsedTime>progressStep*i){
				if(OnReportProgress!=null){
					// Reports a fraction of the duration; with progressStep 0.5 and duration 60, the
					// first report is about 0.0083.
					OnReportProgress(progressStep*i/duration);
					i++;
				}
			}
			// With warningLimit 3 and duration 60, the sprite turns red once the elapsed time
			// passes 57 s.
			if(elapsedTime>duration-warningLimit && !warningTriggered){
				warningTriggered = true;
				timerProgress.color = Color.red;
			}
			yield return null;
		}
		if(OnFinished!=null){
			OnFinished();
		}	
	}
	IEnumerator Countdown(){
		float time = Time.time;
		float elapsed = 0;
		while(elapsed < 10){
			elapsed = Time.time - time;
			// Reaches a full fill at 10 s.
			timerProgress.fillAmount = 0.1f*elapsed;
			yield return null;
		}
	}
}
