/*
 * Switches an element info panel between display modes through a state machine. ChangeState drives
 * it with the same PSEState values the table uses.
 */
using UnityEngine;

public class PSEElementInfoControl : MonoBehaviour {

	#region Public members
	public PSEControl pseControl;
	
	public GameObject DefaultDisplay;
	
	public GameObject ElementStateDisplay;
	
	public GameObject ClassificationDisplay;
	
	public GameObject PropertiesDisplay;
	
	public GameObject MassDisplay;
	#endregion
	
	#region private members
	/// <summary>
	/// Static, so all instances share one mode.
	/// </summary>
	public static PSEState _pseInfoState;
	private SKStateMachine<PSEElementInfoControl> _machine;
	#endregion
	
	#region properties
	public PSEState PseInfoState {
		get{ return _pseInfoState;}
	
		// A new value set before Start creates the machine is stored without entering a state.
		// NOT_VISIBLE is stored but has no matching state here.
		set{
			if(_pseInfoState != value){
				_pseInfoState = value;
			
				if(_machine != null){
					switch(_pseInfoState){
						case PSEState.DEFAULT:
						_machine.changeState<PSEElementInfoControlDefaultState>();
						break;
						case PSEState.ELEMENT_STATE:
						_machine.changeState<PSEElementInfoControlElementStateState>();
						break;
						case PSEState.CLASSIFICATION:
						_machine.changeState<PSEElementInfoControlClassificationState>();
						break;
						case PSEState.PROPERTIES:
						_machine.changeState<PSEElementInfoControlPropertiesState>();
						break;
						case PSEState.MASS:
						_machine.changeState<PSEElementInfoControlMassState>();
						break;
					}
					
				}
			}
		}
	}
	#endregion
	
	
	private void Start() {
		// The machine starts in the default state without writing _pseInfoState.
		_machine = new SKStateMachine<PSEElementInfoControl>(this, new PSEElementInfoControlDefaultState());
	}
	
	public void ShowElementInfo(string name){
		
	}
	
	public void ResetElementInfo(){
		
	}
	
	public void ChangeState(PSEState state){
		// Only the five listed states are forwarded; any other value, such as NOT_VISIBLE, is
		// ignored.
		switch(state){
			case PSEState.DEFAULT:
			PseInfoState = PSEState.DEFAULT;
			break;
			case PSEState.ELEMENT_STATE:
			PseInfoState = PSEState.ELEMENT_STATE;
			break;
			case PSEState.CLASSIFICATION:
			PseInfoState = PSEState.CLASSIFICATION;
			break;
			case PSEState.PROPERTIES:
			PseInfoState = PSEState.PROPERTIES;
			break;
			case PSEState.MASS:
			PseInfoState = PSEState.MASS;
			break;
		}
	}
}
