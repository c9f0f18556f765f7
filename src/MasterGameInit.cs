/*
 * Singleton holding the build type and build ID that INIT copies in during Awake.
 */
using UnityEngine;
using LANRELIX;

[System.Serializable]
public class MasterGameInit : Singleton<MasterGameInit>{
    public GameBuildType GameBuildType
    { get; set; }
    public string GameBuildID
    { get; set; }

    protected MasterGameInit() { }

    void Start()
    {
    }
}
