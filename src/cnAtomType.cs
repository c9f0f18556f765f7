/*
 * Adds only an empty Test method on top of cnIsotope.
 */
using UnityEngine;

public class cnAtomType : cnIsotope, cnIAtomType {
    public cnAtomType() {

    }

    public void Test() {

    }
}
