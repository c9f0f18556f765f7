/*
 * Shared base for scene controllers: an assignable startup panel and an overridable Start that
 * logs.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    public UIPanel startUpWindow;

    public virtual void Start () {
        Debug.Log ("Virtual Start");
    }
    public void Identify() {
        Debug.Log ("Identify");
    }
}
