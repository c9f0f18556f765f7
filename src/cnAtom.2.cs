/*
 * Adds no members; it inherits from cnAtomType and implements cnIAtom.
 */
using UnityEngine;

public class cnAtom : cnAtomType, cnIAtom {
    public cnAtom() {

    }
}
