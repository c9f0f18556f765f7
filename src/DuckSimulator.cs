/*
 * At start, builds four ducks from the plain factory and renames the mallard and call ducks with a
 * logging handler attached. It then puts all four in a flock, makes the flock quack once and logs
 * the shared quack count.
 */
using UnityEngine;

public class DuckSimulator : MonoBehaviour {

		// Use this for initialization
	void Start () {
		AbstractDuckFactory duckFactory = new DuckFactory();
		
		IQuackable mallardDuck = duckFactory.createMallardDuck();
		
		// The cast works because the plain factory returns a MallardDuck, which derives from Duck;
		// a QuackCounter is not a Duck.
		Duck mDuck = ((Duck)mallardDuck);
		
		mDuck.onNameChange += OnNameChange;
		
		mDuck.Name = "QUACKERS";
		
		IQuackable redheadDuck = duckFactory.createRedHeadDuck();
		
		IQuackable callDuck = duckFactory.createCallDuck();
		
		Duck cDuck = ((Duck)callDuck);
		cDuck.onNameChange += OnNameChange;
		
		cDuck.Name = "CALL DUCK";
		
		IQuackable rubberDuck = duckFactory.createRubberDuck();
		INotify notify = ((INotify)rubberDuck);
		
		Flock flockOfDucks = new Flock();
		flockOfDucks.Add(mallardDuck);
		flockOfDucks.Add(redheadDuck);
		flockOfDucks.Add(callDuck);
		flockOfDucks.Add(rubberDuck);

		flockOfDucks.Quacked += quackNotify;
		
		Simulate(flockOfDucks);
		// Reads QuackCounter's static count, which only QuackCounter wrappers raise.
		Debug.Log (QuackCounter.GetQuacks());
		
	}
	
	void quackNotify() {
		Debug.Log("QUACK NOTIFY!");
	}
	
	void OnNameChange(string name) {
		Debug.Log ("NAME FUCKING CHANGED TO: " + name);
	}
	
	void Simulate(IQuackable duck) {
		duck.Quack();			
	}
}
