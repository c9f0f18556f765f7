/*
 * Base MonoBehaviour for equipment; its public Start does nothing when called.
 */
using UnityEngine;

public class Equipment : MonoBehaviour 
{
    public void Start()
        
    {
        
    }
}
