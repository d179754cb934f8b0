// The example: does Unity's part and plays the main path as a player would, from the main menu to
// the second level's time running out.
using UnityEngine;

Scenes.Register ();
Application.LoadLevel (0);
Engine.Frame ();

// Main menu: the ads are set up; a tap on exit opens the prompt and "no" closes it.
Scenes.Tap (GameObject.Find ("exit"));
Scenes.Tap (GameObject.Find ("no"));
Scenes.Tap (GameObject.Find ("play"));

// Vehicle selection: browse right and back, then go on.
Scenes.Tap (GameObject.Find ("right"));
Engine.Frame ();
Scenes.Tap (GameObject.Find ("leftbt"));
Scenes.Tap (GameObject.Find ("nextbtn"));

// Level selection: level 1 is open.
Scenes.Tap (GameObject.Find ("Level1"));

// Level 1: the briefing types, then the drive; the UI buttons send their messages to the camera.
Scenes.Frames (60);
Debug.Log ("[example] briefing: " + GameObject.FindWithTag ("controllsCamera").GetComponent<Missions> ().text.text);
GameObject camera = Camera.main.gameObject;
camera.SendMessage ("Btn_Play");
Scenes.Frames (5);
camera.SendMessage ("Change_Camera_Angles");
Scenes.Frames (5);
GameObject car = GameObject.FindWithTag ("Car");
TargetPod arrow = GameObject.Find ("arrow").GetComponent<TargetPod> ();
Debug.Log ("[example] the arrow points at " + arrow.arrowTarget.name);
GameObject.Find ("Checkpoint1").SendMessage ("OnTriggerExit", GameObject.Find ("Collider").collider);
Engine.Frame ();
Debug.Log ("[example] the arrow points at " + arrow.arrowTarget.name);
car.SendMessage ("OnTriggerEnter", GameObject.FindWithTag ("hurdle").collider);
Engine.Frame ();
car.SendMessage ("OnTriggerEnter", GameObject.Find ("Box003").collider);
Engine.Frame ();
camera.SendMessage ("Btn_Next");
Engine.Frame ();

// Level 2: play, then wait, in frames of a second, until the time runs out.
Scenes.Frames (60);
Camera.main.SendMessage ("Btn_Play");
Time.unscaledDeltaTime = 1;
GameDialogs dialogs = Camera.main.GetComponent<GameDialogs> ();
while (!dialogs.timesup.activeSelf) Engine.Frame ();

Debug.Log ("[example] saved Cash " + PlayerPrefs.GetInt ("Cash") + ", LevelOpen " + PlayerPrefs.GetInt ("LevelOpen") + ", index " + PlayerPrefs.GetInt ("index"));
