/*
 * Base for factories that create each of the four duck kinds as IQuackable.
 */
using UnityEngine;

public abstract class AbstractDuckFactory {
	public abstract IQuackable createMallardDuck();
	public abstract IQuackable createRedHeadDuck();
	public abstract IQuackable createRubberDuck();
	public abstract IQuackable createCallDuck();
}
