// Stand-in for prime31 StateKit's SKStateMachine<T>: holds a context and its current state; states are
// made on first use by changeState<R>(), one instance per type, and get begin()/reason()/update()/end().
using System;
using System.Collections.Generic;

public class SKStateMachine<T>
{
	readonly T _context;
	readonly Dictionary<Type, SKState<T>> _states = new Dictionary<Type, SKState<T>> ();
	SKState<T> _currentState;

	public event Action onStateChanged;
	public T context { get { return _context; } }
	public SKState<T> currentState { get { return _currentState; } }
	public SKState<T> previousState { get; private set; }

	public SKStateMachine (T context, SKState<T> initialState)
	{
		_context = context;
		addState (initialState);
		_currentState = initialState;
		_currentState.begin ();
	}

	void addState (SKState<T> state)
	{
		state.setMachineAndContext (this, _context);
		_states [state.GetType ()] = state;
	}

	/// <summary>Runs the current state once: reason, then update.</summary>
	public void update (float deltaTime)
	{
		_currentState.reason ();
		_currentState.update (deltaTime);
	}

	/// <summary>Ends the current state and begins R (made now if this machine has none yet);
	/// nothing happens when R is already the current state.</summary>
	public R changeState<R> () where R : SKState<T>
	{
		Type newType = typeof (R);
		if (_currentState.GetType () == newType) return (R)_currentState;
		SKState<T> next;
		if (!_states.TryGetValue (newType, out next)) {
			next = (SKState<T>)Activator.CreateInstance (newType, true);
			addState (next);
		}
		Switch (next);
		return (R)next;
	}

	/// <summary>Returns to the previous state (and the previous state becomes the one left).</summary>
	public SKState<T> popState ()
	{
		if (previousState == null) return _currentState;
		Switch (previousState);
		return _currentState;
	}

	void Switch (SKState<T> next)
	{
		_currentState.end ();
		previousState = _currentState;
		_currentState = next;
		_currentState.begin ();
		if (onStateChanged != null) onStateChanged ();
	}
}
