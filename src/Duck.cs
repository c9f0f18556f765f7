/*
 * Base duck holding a name. Assigning a different name logs the old and new values and then raises
 * onNameChange. Assigning the same name does nothing.
 */
using UnityEngine;

public abstract class Duck {
	string _name;
	
	protected Duck(string name) {
		_name = name;
	}
	
	public event System.Action<string> onNameChange;

	public string Name {
		get {
			return _name;
		}
		set {
			if(_name != value)
			{
				Debug.Log ("Name: " + _name);
				_name = value;
				Debug.Log ("Name: " + _name);
				if(onNameChange != null)
				{
					onNameChange(_name);
				}
			}
		}
	}
}
