/*
 * Singleton whose Get returns the given name unchanged.
 */
using UnityEngine;
using System;
using LANRELIX;

[System.Serializable]
public class PDBReader : Singleton<PDBReader>{ 

    protected PDBReader() { }

    void Start()
    {

    }

    public string Get(string name)
    {
        return name;
    }
}
