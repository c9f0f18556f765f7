/*
 * Creates plain ducks of each kind with no counting wrapper, and gives the mallard and call ducks
 * fixed starting names.
 */
using UnityEngine;

public class DuckFactory : AbstractDuckFactory {


    public override IQuackable createMallardDuck() {
        return new MallardDuck("mal"); 
    }
    public override IQuackable createRedHeadDuck() {
        return new RedHeadDuck(); 
    }
    public override IQuackable createRubberDuck() {
        return new RubberDuck(); 
    }
    public override IQuackable createCallDuck() {
        return new CallDuck("call duck"); 
    }
}
