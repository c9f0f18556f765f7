/*
 * Drives a horizontal bar timer. Init subscribes a finish callback and a progress callback, then a
 * coroutine stretches the sprite's x scale each frame until the duration in seconds has passed,
 * and then raises the finish event. Close and CleanUp both unsubscribe the given callbacks,
 * restore the scale saved in OnEnable and stop the coroutine. Callers must pass Close or CleanUp
 * the same delegates they gave Init, or the handlers stay attached.
 */
using UnityEngine;
using System;
using System.Collections;

public class HorizontalTimerControl : MonoBehaviour {
    public UISprite timerSprite;
    private Vector3 m_initTimerSpriteScale;
    bool started = false;
    private event System.Action OnFinished;
    private event System.Action<float> OnProgressReport;
    // Use this for initialization
    void OnEnable(){
        // Save initial scale of timerSprite
        m_initTimerSpriteScale = timerSprite.transform.localScale;
    }
    /// <summary>
    /// Restores the scale captured in OnEnable, so the bar returns to its saved size when disabled.
    /// </summary>
    void OnDisable(){
        timerSprite.transform.localScale = m_initTimerSpriteScale;
    }
	void Start () {
	}
    public void Close(Action onFinished, Action<float> onProgressReport){
        OnFinished -= onFinished;
        OnProgressReport -= onProgressReport;
        this.timerSprite.transform.localScale = m_initTimerSpriteScale;
        this.StopAllCoroutines();
        started = false;
    }
	public void Init(int duration, Action onFinished, float progressStep, Action<float> onProgressReport){
        // A running timer is stopped and the bar reset before the new handlers are added and a new
        // coroutine starts.
        if (started)
        {
            CleanUp(onFinished, onProgressReport);
        }
        OnFinished += onFinished;
        OnProgressReport += onProgressReport;
        StartCoroutine(StartTimer(duration,progressStep));
	}
	public void CleanUp(Action onFinished, Action<float> onProgressReport){
        OnFinished -= onFinished;
        OnProgressReport -= onProgressReport;
        this.timerSprite.transform.localScale = m_initTimerSpriteScale;
        this.StopAllCoroutines();
        started = false;
	}
    private IEnumerator StartTimer(int duration, float progressStep){
        started = true;
        int i = 1;
        float startTime = Time.time;
        float elapsedTime = Time.time-startTime;
        Debug.Log("elapsedTime: "+elapsedTime);
        while(elapsedTime < duration){
            elapsedTime = Time.time-startTime;
            // x grows linearly to about 683 at the end. With duration 60 and 30 s elapsed, x is
            // 341.5 + 0.001. On the first frame x is 0.001 rather than 0.
            Vector3 vec = new Vector3((683f/duration)*elapsedTime+0.001f,65f,1);
            timerSprite.transform.localScale = vec;
            // With progressStep 0.5, reports come after 0.5, 1.0, 1.5 s and so on, at most once per
            // frame. Each report passes elapsed seconds.
            if(elapsedTime>progressStep*i){
                if(OnProgressReport!=null){
                    OnProgressReport(elapsedTime);
                    i++;
                }
            }
            yield return null;
        }
        if(OnFinished!=null){
            OnFinished();
        }
    }
}
