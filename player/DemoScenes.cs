// The demo scripts that read fields, each started as its own scene by class name: the script on an
// object named after it, with the objects, labels, buttons and databases its fields name. A demo
// with no builder here is its script alone on an empty object (Player.Build). The single-property
// card views are started on a card of one element: "AtomicRadiusCardControl" (Na) or
// "AtomicRadiusCardControl Fe". Php posts to the scores page of the site stand-in (SiteStandIn,
// setting GAME_SITE=on).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class DemoScenes
{
	static readonly Dictionary<string, Action<GameObject>> Builders = new Dictionary<string, Action<GameObject>> {
		{ "JobManager", JobManagerScene },
		{ "EnemyController", EnemyControllerScene },
		{ "RequestParametersTest", RequestParametersTestScene },
		{ "GravityHole", GravityHoleScene },
		{ "SpringTest", SpringTestScene },
		{ "Hierarchy", HierarchyScene },
		{ "TimerTest", TimerTestScene },
		{ "RotationTest", RotationTestScene },
		{ "TestingClass", TestingClassScene },
		{ "CubeEasing", CubeEasingScene },
		{ "GOLabel", GOLabelScene },
		{ "backwidth", BackwidthScene },
		{ "ExtractRadiusFromChemDB", go => { go.AddComponent<ExtractRadiusFromChemDB> (); SceneKit.Databases (); } },
		{ "ElementControl", ElementControlScene },
		{ "Php", go => { go.AddComponent<GUIText> (); go.AddComponent<Php> (); } },
		{ "OptionsMenuControl", OptionsMenuControlScene },
		{ "ToggleMenuButtonControl", ToggleMenuButtonControlScene },
		{ "UISlidingCheckboxControl", UISlidingCheckboxControlScene },
		{ "AdjustClipping", go => { UnderUIRoot (go).AddComponent<AdjustClipping> (); } },
		{ "ClippingAdjustment", go => { UnderUIRoot (go).AddComponent<ClippingAdjustment> (); } },
		{ "AutoAdjustPanel", go => { go.AddComponent<AutoAdjustPanel> (); } },
		{ "ScrollFix", go => { SceneKit.Game (null); go.AddComponent<UIDraggablePanel> (); go.AddComponent<ScrollFix> (); } },
		{ "BackgroundControl", go => { go.AddComponent<BackgroundControl> ().mat = go.AddComponent<UITexture> ().material = new Material (Shader.Find ("Unlit/Texture")) { name = "Background" }; } },
		{ "BackgroundOffsetControl", go => { go.AddComponent<UITexture> ().material = new Material (Shader.Find ("Unlit/Texture")) { name = "Background" }; go.AddComponent<BackgroundOffsetControl> (); } },
	};

	static readonly string[] CardViews = {
		"AtomicRadiusCardControl", "AtomicWeightCardControl", "BoilingPointCardControl", "CovalentRadiusCardControl",
		"ElectronAffinityCardControl", "ElectronegativityCardControl", "MeltingPointCardControl", "VanDerWaalsRadiusCardControl",
		"ValenceCardControl", "DiscoveryYearCardControl", "CrystalStructureCardControl", "AbundanceCardControl",
	};

	/// <summary>Builds the scene when it is a demo built here (the class name, for a card view an
	/// element after it); false for any other name.</summary>
	public static bool Build (string scene)
	{
		string[] words = scene.Split (new [] { ' ' }, 2);
		if (Array.IndexOf (CardViews, words [0]) >= 0) {
			CardView (words [0], words.Length > 1 ? words [1] : "Na");
			return true;
		}
		if (!Builders.TryGetValue (scene, out Action<GameObject> build)) return false;
		build (SceneKit.Go (scene));
		return true;
	}

	/// <summary>A card of the element (its background and symbol) with the view on it; each label or
	/// sprite field of the view is a child named after the field, set before the view's Awake.</summary>
	static void CardView (string view, string element)
	{
		SceneKit.Databases ();
		GameObject go = SceneKit.Go (element, SceneKit.Go ("Cards"));
		Card card = go.AddComponent<Card> ();
		card.background = SceneKit.Add<UISprite> (go, "Background");
		card.symbol = SceneKit.Label (go, "Symbol", element);
		Component control = SceneKit.Go (view, go, false).AddComponent (typeof (GAME).Assembly.GetType (view));
		foreach (FieldInfo f in control.GetType ().GetFields ()) {
			if (f.FieldType == typeof (Card)) f.SetValue (control, card);
			else if (typeof (UIWidget).IsAssignableFrom (f.FieldType))
				f.SetValue (control, SceneKit.Go (f.Name, control.gameObject).AddComponent (f.FieldType == typeof (UIWidget) ? typeof (UISprite) : f.FieldType));
		}
		control.gameObject.SetActive (true);
	}

	static void JobManagerScene (GameObject go)
	{
		JobManager manager = go.AddComponent<JobManager> ();
		manager.MakePausedJob = SceneKit.Button (go, "MakePausedJob", "Make paused job");
		manager.StartMadePausedJob = SceneKit.Button (go, "StartMadePausedJob", "Start");
		manager.PauseJob = SceneKit.Button (go, "PauseJob", "Pause");
		manager.UnpauseJob = SceneKit.Button (go, "UnpauseJob", "Unpause");
		manager.KillJob = SceneKit.Button (go, "KillJob", "Kill");
		manager.KillJobWithDelay = SceneKit.Button (go, "KillJobWithDelay", "Kill in 3 s");
		manager.CreateChildJobs = SceneKit.Button (go, "CreateChildJobs", "Child jobs");
	}

	/// <summary>The enemy and its health bar: a slider and a label under the bar's control.</summary>
	static void EnemyControllerScene (GameObject go)
	{
		go.AddComponent<EnemyController> ();
		GameObject bar = SceneKit.Go ("HealthBar");
		bar.AddComponent<UIProgressBarControl> ();
		SceneKit.Add<UISlider> (bar, "Slider").sliderValue = 1f;
		SceneKit.Label (bar, "Health", "100");
	}

	static void RequestParametersTestScene (GameObject go)
	{
		RequestParametersTest test = go.AddComponent<RequestParametersTest> ();
		test.author = SceneKit.Label (go, "Author", "");
		test.company = SceneKit.Label (go, "Company", "");
	}

	/// <summary>The hole's collider, and two spheres heading into it: "Attracted" from the right and
	/// "Repelled" (tag "repel") from above.</summary>
	static void GravityHoleScene (GameObject go)
	{
		go.AddComponent<GravityHole> ().radius = 2f;
		go.AddComponent<SphereCollider> ().radius = 2f;
		Sphere ("Attracted", new Vector3 (4f, 0f, 0f), new Vector3 (-2f, 0f, 0f));
		Sphere ("Repelled", new Vector3 (0f, 4f, 0f), new Vector3 (0f, -2f, 0f)).tag = "repel";
	}

	static GameObject Sphere (string name, Vector3 position, Vector3 velocity)
	{
		GameObject sphere = GameObject.CreatePrimitive (PrimitiveType.Sphere);
		sphere.name = name;
		sphere.transform.position = position;
		sphere.AddComponent<Rigidbody> ().velocity = velocity;
		return sphere;
	}

	/// <summary>The body "O" with its rigidbody and four kids "H1".."H4" at the corners of a tetrahedron.</summary>
	static void SpringTestScene (GameObject go)
	{
		SpringTest test = go.AddComponent<SpringTest> ();
		GameObject root = SceneKit.Go ("O");
		test.root = root.transform;
		test.rb = root.AddComponent<Rigidbody> ();
		test.lineMat = new Material (Shader.Find ("Diffuse")) { name = "lineMat" };
		Vector3[] corners = { new Vector3 (1, 1, 1), new Vector3 (1, -1, -1), new Vector3 (-1, 1, -1), new Vector3 (-1, -1, 1) };
		test.kids = new Transform [4];
		for (int i = 0; i < 4; i++) {
			test.kids [i] = SceneKit.Go ("H" + (i + 1), root).transform;
			test.kids [i].localPosition = corners [i];
		}
	}

	static void HierarchyScene (GameObject go)
	{
		go.AddComponent<Hierarchy> ().root = SceneKit.Go ("femur", SceneKit.Go ("LegTree", go));
	}

	static void TimerTestScene (GameObject go)
	{
		go.AddComponent<TimerTest> ().timerSprite = SceneKit.Add<UISprite> (go, "Timer");
	}

	static void RotationTestScene (GameObject go)
	{
		GameObject target = SceneKit.Go ("Target");
		target.transform.position = new Vector3 (3f, 0f, 0f);
		go.AddComponent<RotationTest> ().target = target.transform;
	}

	static void TestingClassScene (GameObject go)
	{
		go.AddComponent<TestingClass> ().someVec3 = new Vector3 (1f, 2f, 3f);
	}

	static void CubeEasingScene (GameObject go)
	{
		CubeEasing easing = go.AddComponent<CubeEasing> ();
		easing.Cube = SceneKit.Go ("Cube").transform;
		easing.curve = AnimationCurve.EaseInOut (0f, 0f, 1f, 1f);
	}

	static void GOLabelScene (GameObject go)
	{
		go.AddComponent<GOLabel> ().buttton = SceneKit.Button (go, "Button", "Button");
	}

	static void BackwidthScene (GameObject go)
	{
		backwidth back = go.AddComponent<backwidth> ();
		back.leftPanelBack = SceneKit.Add<UISprite> (go, "LeftPanelBack");
		back.leftPanelBack.transform.localScale = new Vector3 (300f, 700f, 1f);
		back.rightPanelBack = SceneKit.Add<UISprite> (go, "RightPanelBack");
		back.rightPanelBack.transform.localScale = new Vector3 (700f, 700f, 1f);
	}

	/// <summary>The toggle button and the menu panel it moves.</summary>
	static void OptionsMenuControlScene (GameObject go)
	{
		OptionsMenuControl options = go.AddComponent<OptionsMenuControl> ();
		options.ToggleMenuButton = SceneKit.Button (go, "ToggleMenuButton", "Options");
		options.MenuPanel = SceneKit.Go ("MenuPanel");
		options.MenuPanel.AddComponent<UIPanel> ();
	}

	/// <summary>The button with its arrow sprite, and the menu panel sliding in at the start (as a tween
	/// left on in a scene plays), which reports its end to the button.</summary>
	static void ToggleMenuButtonControlScene (GameObject go)
	{
		go.AddComponent<ToggleMenuButtonControl> ();
		SceneKit.Add<UISprite> (go, "Arrow");
		TweenPosition slide = SceneKit.Go ("MenuPanel").AddComponent<TweenPosition> ();
		slide.from = new Vector3 (0f, -100f, 0f);
		slide.duration = 0.3f;
		slide.eventReceiver = go;
		slide.callWhenFinished = "OnTweenFinished";
	}

	/// <summary>The checkbox: its button, its background and the knob, on (x = 20) at the start.</summary>
	static void UISlidingCheckboxControlScene (GameObject go)
	{
		UISlidingCheckboxControl checkbox = go.AddComponent<UISlidingCheckboxControl> ();
		checkbox.Button = SceneKit.Button (go, "Button", "Sound");
		checkbox.Background = SceneKit.Add<UISprite> (go, "Background").gameObject;
		checkbox.Background.AddComponent<BoxCollider> ();
		checkbox.Sliding = SceneKit.Add<UISprite> (go, "Sliding").gameObject;
		checkbox.Sliding.transform.localPosition = new Vector3 (20f, 0f, 0f);
	}

	/// <summary>Puts the object, with a panel, under the anchor of a "UI Root (2D)" (its camera draws its layer).</summary>
	static GameObject UnderUIRoot (GameObject go)
	{
		GameObject root = SceneKit.UIRoot ("UI Root (2D)");
		go.transform.SetParent (root.transform.Find ("Anchor"), false);
		go.layer = root.layer;
		go.AddComponent<UIPanel> ();
		return go;
	}

	static void ElementControlScene (GameObject go)
	{
		ElementControl element = go.AddComponent<ElementControl> ();
		element.sprBackground = SceneKit.Add<UISprite> (go, "Background");
		element.lblName = SceneKit.Label (go, "Name", "");
		element.lblIndex = SceneKit.Label (go, "Index", "");
	}
}
