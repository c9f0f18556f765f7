/*
 * Unity component whose constructor, Start and Update are all empty.
 */
using UnityEngine;

public class cnIsotope : MonoBehaviour {
    public cnIsotope()
    {

    }

    void Start() {

    }

    void Update() {

    }
}
