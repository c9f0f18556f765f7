/*
 * Copies the build type and build ID set in the Inspector into the MasterGameInit singleton when
 * the scene loads, then opens the start-up window.
 */
using UnityEngine;
using LANRELIX;

public class INIT : MonoBehaviour {

    public UIPanel startUpWindow;
    [SerializeField]
    private GameBuildType gameBuildType;
    [SerializeField]
    private string gameBuildID;

    [SerializeField]
    public GameBuildType GameBuildType
    {
        get { return gameBuildType; }
        set { 
                if(value != gameBuildType){
                    gameBuildType = value;
                }
            }
    }
    [SerializeField]
    public string GameBuildID
    {
        get { return gameBuildID; }
        set
        {
            if (value != gameBuildID)
            {
                gameBuildID = value;
            }
        }
    }


	/// <summary>
	/// The singleton is filled before the window is shown. If no window is assigned, only an error
	/// is logged.
	/// </summary>
	private void Awake () {



        Singleton<MasterGameInit>.Instance.GameBuildType =  this.GameBuildType;

        Singleton<MasterGameInit>.Instance.GameBuildID = this.GameBuildID;

        if (startUpWindow)
        {
            UIWindow.Show(startUpWindow);
        }
        else
        {
            Debug.LogError("No Start-Up Window Panel Specified in INIT GameObject!");
        }

        }
}
