/*
 * Drives one two-sided flash card: it holds the selected element, the panel used as the back, and
 * a state machine whose state tells which side is up. Selecting an element either refreshes the
 * front or flips the card, and clicks on the front or a back panel switch state. Subclasses supply
 * the side refreshes, which run halfway through each rotation.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class CardsControl : MonoBehaviour
{
	public		Dictionary<string,UIPanel>	backsidePanels = new Dictionary<string,UIPanel>();
	
	public		event System.Action 	OnBackChange;
	
	private		string					currentElement;
	/// <summary>
	/// Choosing a new element while the back is up flips to the front; otherwise only the front
	/// text is refreshed. Choosing the same element again flips the card if it is on the front or
	/// back, so a second click on a selector item turns it over.
	/// </summary>
	public		string CurrentElement
	{
		get{ return currentElement; }
		
		set
		{	
			if(currentElement != value)
			{
				currentElement = value;
				
				if(_machine.currentState.GetType()  == typeof(FlashCardState_Back))
				{
					Flip();
				}
				else
				{
					UpdateFrontsideData();
				}
				
			}
			else
			{
				Flip();
			}
		}
			
		
	}
	
	[SerializeField]
	private	     UIPanel					_currentBack;
	
	[SerializeField]
	public		 UIPanel					CurrentBack
	{
		get{ return _currentBack;}
	
		set
		{
			// the machine is null when this property is being serialized and things aren't done awaking
			if(_machine == null)
			{
				return ;
			}
			
			
			// On a real change the card is first put into the front state if the back is up, then
			// the panel is swapped and OnBackChange listeners are told; setting the same panel
			// does nothing.
			if(_currentBack != value)
			{

				if(_machine.currentState.GetType() == typeof(FlashCardState_Back))
				{
					_machine.changeState<FlashCardState_Front>();
				}
				
				_currentBack = value;

				if(OnBackChange != null)
				{
					OnBackChange();
				}
				
			}

		}
	}
	
	public		UIPanel					Front;
	public		UIPanel					Navigation;
	public		UIPanel					Background;
	public		GameObject				Rotation; 
	public		GameObject				backsidesRoot;
	
	private		SKStateMachine<CardsControl> _machine;

	void Awake()
	{
		
		// GetComponentsInChildren skips inactive objects, so the back panels are activated just
		// long enough to collect them, keyed by object name; two panels with the same name make
		// Add throw.
		NGUITools.SetActiveChildren(backsidesRoot, true);
		
		UIPanel[] panels =	backsidesRoot.GetComponentsInChildren<UIPanel>();
		
		foreach(UIPanel p in panels)
		{
			backsidePanels.Add(p.name, p);	
		}
			
		
		NGUITools.SetActiveChildren(backsidesRoot, false);
		
		
		// Starts idle, so Flip does nothing until Init has replaced the machine.
		_machine = new SKStateMachine<CardsControl>(this, new FlashCardState_Idle());

	}
	
	void OnEnable()
	{
		if(Front)
		{UIEventListener.Get(Front.gameObject).onClick	+= OnFrontClick;}
		
		foreach (KeyValuePair<string, UIPanel> kvp in backsidePanels)
		{
			if(kvp.Value)
			{
				UIEventListener.Get(kvp.Value.gameObject).onClick += OnBackClick;
			}
		}
	}
	
	void OnDisable()
	{	
		if(Front)
		{UIEventListener.Get(Front.gameObject).onClick	-= OnFrontClick;}
		
		
		foreach (KeyValuePair<string, UIPanel> kvp in backsidePanels)
		{
			if(kvp.Value)
			{
				UIEventListener.Get(kvp.Value.gameObject).onClick	-= OnBackClick;
			}
		    	
		}
	
	}
	
	public void Init()
	{
		_machine = new SKStateMachine<CardsControl>(this, new FlashCardState_Front());

		UIWindow.ShowSimple(Navigation, () =>	{Debug.Log("Navigation Shown"); });
		UIWindow.ShowSimple(Background,	() => 	{Debug.Log("Background Shown"); });
	}
	
	public void CleanUp()
	{
		_machine.changeState<FlashCardState_Idle>();
		
		UIWindow.HideSimple(Navigation, () =>	{Debug.Log("Navigation Hidden"); });
		UIWindow.HideSimple(Background,	() => 	{Debug.Log("Background Hidden"); });
		
	}
	
	void OnFrontClick(GameObject go)
	{
		_machine.changeState<FlashCardState_Back>();
	}
	
	void OnBackClick(GameObject go)
	{
		_machine.changeState<FlashCardState_Front>();
	}
	
	public void RotateCard(bool forward)
	{
		TweenRotation tw;
		
		if(forward)
		{
			// The tween turns to 180 degrees about Y (forward) or back to 0 over 0.4 s, and the
			// card data are swapped after half of it, 0.2 s, midway through the turn.
			tw = TweenRotation.Begin(Rotation, 0.4f, Quaternion.Euler(new Vector3(0,180,0)));
			tw.method = UITweener.Method.EaseInOut;
			StartCoroutine(WaitToUpdateCard(tw.duration/2));
		}
		else
		{
			tw = TweenRotation.Begin(Rotation, 0.4f, Quaternion.Euler(new Vector3(0,-0,0)));
			tw.method = UITweener.Method.EaseInOut;
			StartCoroutine(WaitToUpdateCard(tw.duration/2));
		}		
		

			tw.onFinished = new UITweener.OnFinished(OnRotationFinished);
		
		
	}
	
	public virtual void UpdateBacksideData()
	{
		
	}
	

	
		
	protected virtual void UpdateFrontsideData()
	{
		
	}
	
	void OnRotationFinished(UITweener tween)
	{
	}
	
	void Flip()
	{
		if(_machine.currentState.GetType() == typeof(FlashCardState_Front))
		{
			_machine.changeState<FlashCardState_Back>();
		}
		else if(_machine.currentState.GetType() == typeof(FlashCardState_Back))
		{
			_machine.changeState<FlashCardState_Front>();
		}
	
	}
	
	void UpdateCard()
	{
		UpdateFrontsideData();
		UpdateBacksideData();
	}
	
	IEnumerator WaitToUpdateCard(float duration)
	{
	    yield return new WaitForSeconds(duration);
		UpdateCard();
	}
}
