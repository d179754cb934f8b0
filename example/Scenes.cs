// Unity's part, done by the host: the build list, and each scene built in code as its scene file
// would hold it, with the inspector values that the scripts read. Art is a blank placeholder.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	public static readonly string[] buildList = { "main", "VehicleSelection", "LevelSelection", "Level1", "Level2", "Level3", "Level4", "Level5" };
	static readonly float[] levelTimes = { 60, 30, 45, 60, 90 };

	/// <summary>Sets the build list and the scene builder.</summary>
	public static void Register ()
	{
		Application.levels = buildList;
		Application.buildScene = Build;
	}

	public static void Build (int index)
	{
		GameObject camera = Make ("Main Camera", 0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		if (index == 0) MainMenu (camera);
		else if (index == 1) VehicleSelection (camera);
		else if (index == 2) LevelSelect (camera);
		else Level (camera, index - 2);
	}

	static void MainMenu (GameObject camera)
	{
		mainmenu menu = camera.AddComponent<mainmenu> ();
		menu.play = Button ("play", -3, 2);
		menu.moreapps = Button ("moreapps", -3, 0);
		menu.fb = Button ("feedback", -3, -2);
		menu.exit = Button ("exit", 3, -2);
		menu.icon2 = Button ("icon", 3, 2);
		menu.dialogexit = Make ("dialogexit");
		menu.yes = Button ("yes", -1, -4, menu.dialogexit);
		menu.no = Button ("no", 1, -4, menu.dialogexit);
		menu.dialogexit.SetActive (false);
		Fill (menu);
	}

	static void VehicleSelection (GameObject camera)
	{
		horseSelection s = camera.AddComponent<horseSelection> ();
		s.left = Button ("leftbt", -4, 0);
		s.right = Button ("right", 4, 0);
		s.buy1 = Button ("Buy1", -2, -3);
		s.buy2 = Button ("Buy2", -1, -3);
		s.buy3 = Button ("Buy3", 0, -3);
		s.play = Button ("nextbtn", 2, -3);
		Button ("backbtn", -6, 3);
		s.truck = Painted ("truck");
		s.horses = new[] { Make ("truck0"), Make ("truck1"), Make ("truck2"), Make ("truck3") };
		Fill (s);
		s.buy3.SetActive (false);
	}

	static void LevelSelect (GameObject camera)
	{
		LevelSelection l = camera.AddComponent<LevelSelection> ();
		l.backBtn = Button ("backBtn", -6, 3);
		l.left = Button ("left", -6, 0);
		l.rite = Button ("rite", 6, 0);
		l.icon = Button ("icon", 6, 3);
		l.LevelPanel = Make ("LevelPanel");
		l.levels = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			l.levels [i] = Button (buildList [i + 3], 2 * i - 4, 0, l.LevelPanel);
			l.levels [i].collider.enabled = false;
			l.levels [i].AddComponent<SpriteRenderer> ();
		}
		l.secpart1 = Make ("secpart1");
		l.secpart1.AddComponent<Animation> ();
		Fill (l);
		l.secpart1.SetActive (false);
		l.loading.SetActive (false);
	}

	/// <summary>Level n: the car, its checkpoints, a hurdle, the goal "Box003" and the terrain.</summary>
	static void Level (GameObject camera, int n)
	{
		GameObject car = Make ("Car", 0, 0, 20);
		car.tag = "Car";
		car.AddComponent<Rigidbody> ();
		car.AddComponent<AudioSource> ();
		car.AddComponent<BoxCollider> ();
		Make ("Collider", 0, 0, 20, car).AddComponent<BoxCollider> ();

		GameDialogs d = camera.AddComponent<GameDialogs> ();
		d.body = Painted ("body");
		d.Hundredpoint = Make ("Hundredpoint");
		d.Hundredpoint.AddComponent<Animation> ();
		d.btn_Paused = Button ("btn_Paused", 6, 3);
		d.arrow = Make ("arrow", 0, 2, 20);
		Fill (d);
		foreach (GameObject g in new[] { d.success, d.failed, d.timesup, d.gameover, d.paused, d.loading, d.btn_Paused, d.camera, d.dashboard })
			g.SetActive (false);

		TimeController timer = camera.AddComponent<TimeController> ();
		timer.levelTime = levelTimes [n - 1];
		timer.enabled = false;

		CheckpointController checkpoints = camera.AddComponent<CheckpointController> ();
		checkpoints.arrow = d.arrow.AddComponent<TargetPod> ();
		checkpoints.checkpoints = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			checkpoints.checkpoints [i] = Make ("Checkpoint" + (i + 1), 10 * i, 0, 40 + 20 * i);
			checkpoints.checkpoints [i].AddComponent<BoxCollider> ();
			checkpoints.checkpoints [i].AddComponent<StuntCounter> ();
		}

		SmoothFollow follow = camera.AddComponent<SmoothFollow> ();
		follow.target = car.transform;
		follow.targets = Views (car, 2);
		follow.targetss = Views (car, 7);
		follow.dashboard = d.dashboard;
		Fill (follow);

		GameObject controlls = Make ("controllsCamera");
		controlls.tag = "controllsCamera";
		Missions missions = controlls.AddComponent<Missions> ();
		missions.missionText = "Level " + n + ": pass the checkpoints and reach the goal in " + levelTimes [n - 1] + " s.";
		missions.enabled = false;
		Fill (missions);
		spritRender briefing = controlls.AddComponent<spritRender> ();
		briefing.missions = d.mission;
		briefing.controls = d.controls;

		targetDetection player = car.AddComponent<targetDetection> ();
		player.myself = car;
		player.camera = camera;
		player.life = new[] { Make ("life1"), Make ("life2"), Make ("life3"), Make ("life4") };
		Fill (player);
		player.truckStill.SetActive (false);

		Make ("hurdle", 0, 0, 50).AddComponent<BoxCollider> ().gameObject.tag = "hurdle";
		Make ("Box003", 0, 0, 100).AddComponent<BoxCollider> ();
		Make ("Terrain", 0, -1, 50).AddComponent<BoxCollider> ();
	}

	static Transform[] Views (GameObject car, int count)
	{
		Transform[] views = new Transform[count];
		for (int i = 0; i < count; i++)
			views [i] = Make ("view" + (i + 1), 2 * i - count, 2, 20, car).transform;
		return views;
	}

	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, z);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>A tappable sprite: a collider one unit wide at (x, y), which is also its screen point.</summary>
	static GameObject Button (string name, float x, float y, GameObject parent = null)
	{
		GameObject g = Make (name, x, y, 0, parent);
		g.AddComponent<BoxCollider> ();
		return g;
	}

	static GameObject Painted (string name)
	{
		GameObject g = Make (name);
		g.AddComponent<Renderer> ().materials = new[] { new Material { name = name } };
		return g;
	}

	/// <summary>What the inspector holds: each empty public field gets a blank placeholder named like it.</summary>
	static void Fill (Component c)
	{
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type t = f.FieldType;
			if (f.GetValue (c) != null) continue;
			if (t == typeof (GameObject)) f.SetValue (c, Make (f.Name));
			else if (t == typeof (TextMesh)) f.SetValue (c, Make (f.Name).AddComponent<TextMesh> ());
			else if (t == typeof (Texture) || t == typeof (AudioClip) || t == typeof (Material)) {
				Object art = (Object)Activator.CreateInstance (t);
				art.name = f.Name;
				f.SetValue (c, art);
			}
		}
	}

	/// <summary>The pointer goes to the object's screen point.</summary>
	public static void Point (GameObject g)
	{
		Vector3 p = g.transform.position - Camera.main.transform.position;
		Input.mousePosition = new Vector3 (p.x, p.y, 0);
	}

	/// <summary>A tap on the object: the pointer goes down at its screen point for one frame.</summary>
	public static void Tap (GameObject g)
	{
		Point (g);
		Input.Press (Input.mousePosition);
		Engine.Frame ();
	}

	public static void Frames (int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame ();
	}
}
