/*
 * Holds scene-wide build settings behind a singleton that is looked up by name. Awake takes the
 * build type and ID from a MasterGameInit singleton when one is in the scene, which marks the run
 * as a suite app, and keeps the inspector values otherwise. It then sets NGUI scaling on whichever
 * 2D and 3D UI roots exist and stores a platform Build object in the static BuildType. Start then
 * switches on the assigned scene init object.
 */
using UnityEngine;

public class GAME : MonoBehaviour {

	private UIRoot mUIRoot2D;
	private UIRoot mUIRoot3D;

	public GameObject _SceneInit;

	public GameBuildType _gameBuild;

    public float manualHeight2D = -1;
    public float manualHeight3D = -1;

	public delegate void onChangeHandler();

	public bool useCustomHeightAndScaling;

	public enum Scaling
	{
		PixelPerfect,
		FixedSize
	}

	public Scaling scaling;

	public static Build BuildType = null;
	public static bool IsSuiteApp {get;set;}

	
	/// <summary>
	/// Both accessors go through I, so they use the fields of the GAME component found by name,
	/// which may not be this instance.
	/// </summary>
	public static GameBuildType GameBuild {
		get{ return I._gameBuild;}
		set{ I._gameBuild = value;}
	}

	public string buildID;

    public static string BuildID {
        get {return I.buildID; }
        set { I.buildID = value; }
    }
	
	private static GAME _i;
	
	/// <summary>
	/// Lazy lookup: the first call finds the object named GAME and caches its GAME component in _i,
	/// and later calls return the cached one.
	/// </summary>
	public static GAME I {
		get{ 
			if(_i == null) {
				if(!GameObject.Find("GAME")) {
					Debug.LogError("No GameObject named 'GAME' found!");
				}
				_i = GameObject.Find("GAME").GetComponent<GAME>();
			}
			return _i;
		}
	}

	void Awake() {

		if(GameObject.Find("UI Root (2D)")) {
			mUIRoot2D = GameObject.Find("UI Root (2D)").GetComponent<UIRoot>();
		}

		if (GameObject.Find("UI Root (3D)")) {
			mUIRoot3D = GameObject.Find("UI Root (3D)").GetComponent<UIRoot>();
		}

        // A MasterGameInit singleton object in the scene marks a suite launch, and its build type
        // and ID override the inspector values.
        if(GameObject.Find("(singleton) MasterGameInit")) {

            // Override the GameBuildType
            GameBuild = Singleton<MasterGameInit>.Instance.GameBuildType;
            BuildID = Singleton<MasterGameInit>.Instance.GameBuildID;
			IsSuiteApp = true;
		}
		else { // Standalone app, set as per editor building
            // When this component is I, this writes buildID back onto itself, so the inspector
            // value stands.
            BuildID = buildID;
            IsSuiteApp = false;
		}

		// Each case sets both roots' scaling style and manual height and builds BuildType with a
		// platform label and a name list; for example, ANDROID gives FixedSize at 800. A value
		// without a case leaves both as they were.
		switch(GameBuild) {
		            
			case GameBuildType.IOS:
				if ( mUIRoot2D ) {
					mUIRoot2D.scalingStyle = UIRoot.Scaling.FixedSize;
					mUIRoot2D.manualHeight = 1000;
				}

				if ( mUIRoot3D ) {
					mUIRoot3D.scalingStyle = UIRoot.Scaling.FixedSize;
					mUIRoot3D.manualHeight = 1000;
				}

				if(IsSuiteApp) {
					BuildType = new BuildAndroid("iOS", true, false, BuildID, new string[]{"ShareButton"});
				}
				else {
					BuildType = new BuildAndroid("iOS", true, false, BuildID);
				}
				break;
				
			case GameBuildType.ANDROID:

				if ( mUIRoot2D ) {
					mUIRoot2D.scalingStyle = UIRoot.Scaling.FixedSize;
					mUIRoot2D.manualHeight = 800;
				}

				if ( mUIRoot3D ) {
					mUIRoot3D.scalingStyle = UIRoot.Scaling.FixedSize;
					mUIRoot3D.manualHeight = 800;
				}

				if(IsSuiteApp) {
					BuildType = new BuildAndroid("Android", true, false, BuildID, new string[]{"ShareButton"});
				}
				else {
					BuildType = new BuildAndroid("Android", true, false, BuildID);
				}
				break;

			case GameBuildType.CHROME:
				if ( mUIRoot2D ) {
                    mUIRoot2D.scalingStyle = UIRoot.Scaling.PixelPerfect;
					mUIRoot2D.manualHeight = 900;
				}

				if ( mUIRoot3D ) {
                    mUIRoot3D.scalingStyle = UIRoot.Scaling.PixelPerfect;
					mUIRoot3D.manualHeight = 900;
				}

				if(IsSuiteApp) {
                    BuildType = new BuildChrome("Chrome", true, true, BuildID, new string[]{"_RequestParamsControl"});
				}
				else { // Must be a standalone app
					// The standalone Chrome list holds five names beyond the suite list.
					BuildType = new BuildChrome("Chrome", true, true, BuildID, new string[]{"_RequestParamsControl", "ShareButton", "0$SuitMenu", "ContactButton", "NewsButton", "FlashCardsMenuButton"});			
				}
				break;

            case GameBuildType.WEB:

				if ( mUIRoot2D ) {
					mUIRoot2D.scalingStyle = UIRoot.Scaling.FixedSize;
					mUIRoot2D.manualHeight = 850;
				}

				if ( mUIRoot3D ) {
					mUIRoot3D.scalingStyle = UIRoot.Scaling.FixedSize;
					mUIRoot3D.manualHeight = 850;
				}

				// Both branches pass identical arguments, so the suite flag has no effect here.
				if(IsSuiteApp) {
					BuildType = new BuildChrome("Web", true, true, BuildID, new string[]{"ShareButton", "0$SuitMenu"});
				}
				else { // Must be a standalone app
                    BuildType = new BuildChrome("Web", true, true, BuildID, new string[]{"ShareButton", "0$SuitMenu"});			
				}

			break;

			case GameBuildType.WEB_FACEBOOK:
				if ( mUIRoot2D ) {
					mUIRoot2D.scalingStyle = UIRoot.Scaling.FixedSize;
					mUIRoot2D.manualHeight = 900;
				}

				if ( mUIRoot3D ) {
					mUIRoot3D.scalingStyle = UIRoot.Scaling.FixedSize;
					mUIRoot3D.manualHeight = 900;
				}

				if(IsSuiteApp) {
					BuildType = new BuildFacebook("Facebook", true, true, BuildID, new string[]{"NewsButton", "NewsPanelContainer", "ContactButton"});
				}
				else {
					BuildType = new BuildFacebook("Facebook", true, true, BuildID, new string[]{"NewsButton", "NewsPanelContainer", "ContactButton"});
				}
			break;
		}

	}

	/// <summary>
	/// Awake runs before Start, so the scene init object is switched on only after scaling and
	/// BuildType are set.
	/// </summary>
	void Start() {

		if(_SceneInit != null) {
			NGUITools.SetActive(_SceneInit, true);
		}
	}
}
