/*
 * Creates the same ducks as DuckFactory, but wraps each in a QuackCounter, so every Quack also
 * adds to the shared count.
 */
using UnityEngine;

public class CountingDuckFactory : AbstractDuckFactory {

    public override IQuackable createMallardDuck() {
        return new QuackCounter(new MallardDuck("mal")); 
    }
    public override IQuackable createRedHeadDuck() {
        return new QuackCounter(new RedHeadDuck()); 
    }
    public override IQuackable createRubberDuck() {
        return new QuackCounter(new RubberDuck()); 
    }
    public override IQuackable createCallDuck() {
        return new QuackCounter(new CallDuck("call duck")); 
    }
}
