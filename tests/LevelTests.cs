/*
 * Drives the level scenes through the GameTest helpers. Each test loads a scene, finds the car by
 * its tag and the dialog scripts on the main camera, and fakes collisions and trigger exits with
 * SendMessage. It then runs frames and checks dialogs, saved prefs, time scale and the printed
 * log. GameTest clears PlayerPrefs first, so cash and LevelOpen start from zero unless a test sets
 * them.
 */
using UnityEngine;
using Xunit;

/// <summary>A level: its dialogs, the player's collisions, checkpoints, timer and briefing.</summary>
public class LevelTests : GameTest
{
	/// <summary>
	/// Looked up afresh on each use. Once the car is deactivated, FindWithTag no longer returns it,
	/// so tests that need it afterwards keep their own reference first.
	/// </summary>
	static GameObject Car { get { return GameObject.FindWithTag ("Car"); } }

	static void Hit (string name)
	{
		Car.SendMessage ("OnTriggerEnter", GameObject.Find (name).collider);
	}

	/// <summary>As the physics engine would: a disabled trigger sends nothing.</summary>
	static void Leave (GameObject checkpoint, string name)
	{
		if (checkpoint.collider.enabled)
			checkpoint.SendMessage ("OnTriggerExit", GameObject.Find (name).collider);
	}

	[Fact]
	public void LevelDialogsStartPlayPauseAndSucceed ()
	{
		// Body index 2 should give texture2 below, and cash of 50 plus the reward of 100 gives the
		// 150 checked after success.
		PlayerPrefs.SetInt ("index", 2);
		PlayerPrefs.SetInt ("Cash", 50);
		// Loading the level must restore the time scale to 1 even though it was 0 beforehand.
		Time.timeScale = 0;
		Load (3);
		GameDialogs d = OnCamera<GameDialogs> ();
		Assert.False (d.controls.activeSelf);
		Assert.True (d.mission.activeSelf);
		Assert.True (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.Same (d.texture2, d.body.renderer.materials [0].mainTexture);
		Assert.Equal (1, Time.timeScale);
		d.Btn_Play ();
		Assert.True (d.controls.activeSelf);
		Assert.False (Car.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (OnCamera<TimeController> ().enabled);
		Input.Release (KeyCode.Escape);
		Engine.Frame ();
		Assert.True (d.paused.activeSelf);
		Assert.True (TimeController.isGamePaused);
		d.Btn_Resume ();
		Assert.False (d.paused.activeSelf);
		Assert.Equal (1, Time.timeScale);
		d.Dia_Success ();
		Assert.True (d.success.activeSelf);
		Assert.Equal (150, Pref ("Cash"));
		// Finishing scene 3 raises LevelOpen from its cleared value to 2.
		Assert.Equal (2, Pref ("LevelOpen"));
		Assert.Equal ("Money earned till now: $150", d.money.text);
		Assert.Equal (0, Time.timeScale);
		d.Btn_Next ();
		Engine.Frame ();
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void SuccessPaysOnceAndNeverLowersLevelOpen ()
	{
		// A second success must not pay again, and finishing a level below the saved LevelOpen of
		// 5 must leave it at 5.
		PlayerPrefs.SetInt ("LevelOpen", 5);
		Load (4);
		int cash = GameDialogs.cash;
		OnCamera<GameDialogs> ().Btn_Play ();
		OnCamera<GameDialogs> ().Dia_Success ();
		OnCamera<GameDialogs> ().Dia_Success ();
		Assert.Equal (100, Pref ("Cash"));
		Assert.Equal (cash + 100, GameDialogs.cash);
		Assert.Equal (5, Pref ("LevelOpen"));
	}

	[Fact]
	public void DialogsWaitForThePauseButtonAndOpenOnce ()
	{
		Load (3);
		GameDialogs d = OnCamera<GameDialogs> ();
		d.Dia_Failed ();
		d.Dia_GameOver ();
		d.Dia_TimesUp ();
		// None of these open before Dia_Pausedbt is pressed, and time keeps running meanwhile.
		d.Dia_Paused (true);
		Assert.False (d.failed.activeSelf || d.gameover.activeSelf || d.timesup.activeSelf || d.paused.activeSelf);
		Assert.Equal (1, Time.timeScale);
		d.Dia_Pausedbt ();
		Assert.True (d.paused.activeSelf);
		d.Btn_Resume ();
		d.Dia_GameOver ();
		// Calling game over twice opens it once and plays the fail sound once.
		d.Dia_GameOver ();
		Assert.True (d.gameover.activeSelf);
		Assert.Equal (1, Count ("plays fail once"));
	}

	[Fact]
	public void LevelButtonsRestartGoHomeAndWrapToTheFirstLevel ()
	{
		Load (7);
		// Scene 7 is the last level, so Next wraps to scene 3. Restart reloads it, printing the
		// Level1 load line a second time.
		OnCamera<GameDialogs> ().Btn_Next ();
		Engine.Frame ();
		Assert.Equal (3, Application.loadedLevel);
		OnCamera<GameDialogs> ().Btn_Restart ();
		Engine.Frame ();
		Assert.Equal (2, Count ("[load] 3 Level1"));
		OnCamera<GameDialogs> ().Btn_Main ();
		Engine.Frame ();
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void BodyTextureFollowsTheSavedIndex ()
	{
		int[] indexes = { 0, 1, 2, 3, 4 };
		foreach (int index in indexes) {
			PlayerPrefs.SetInt ("index", index);
			Load (3);
			GameDialogs d = OnCamera<GameDialogs> ();
			// Index 0 maps to texture4, indexes 1 to 3 map to their matching textures, and index 4
			// maps to no texture at all.
			Texture[] expected = { d.texture4, d.texture1, d.texture2, d.texture3, null };
			Assert.Same (expected [index], d.body.renderer.materials [0].mainTexture);
		}
	}

	[Fact]
	public void CameraAnglesCycleAndTheInnerViewTogglesBack ()
	{
		Load (3);
		GameDialogs d = OnCamera<GameDialogs> ();
		SmoothFollow follow = OnCamera<SmoothFollow> ();
		// Eight calls walk targetss from index 0 to 6 and wrap the eighth call back to 0.
		for (int i = 0; i < 8; i++) {
			d.Change_Camera_Angles ();
			Assert.Same (follow.targetss [i % 7], follow.target);
		}
		d.inner_Camera ();
		Assert.True (d.camera.activeSelf);
		Assert.False (d.body.activeSelf);
		d.inner_Camera ();
		Assert.False (d.camera.activeSelf);
		Assert.True (d.body.activeSelf);
		// Leaving the inner view sets the chase target to the seventh angle, not to the one in use
		// before.
		Assert.Same (follow.targetss [6], follow.target);
	}

	[Fact]
	public void StoreLinksOpenOnAndroidOnly ()
	{
		Load (3);
		Application.platform = RuntimePlatform.IPhonePlayer;
		OnCamera<GameDialogs> ().OpenSchoolBusStore ();
		Assert.Equal (0, Count ("[url]"));
		Application.platform = RuntimePlatform.Android;
		OnCamera<GameDialogs> ().OpenSchoolBusStore ();
		Assert.Equal (1, Count ("[url] https://play.google.com/store/apps/details?id=com.solsario.flying.school.bus.simulator"));
	}

	[Fact]
	public void PlayerFailsOnTheTerrainAndSucceedsAtTheGoal ()
	{
		Load (3);
		OnCamera<GameDialogs> ().Btn_Play ();
		Hit ("Terrain");
		Assert.True (OnCamera<GameDialogs> ().failed.activeSelf);
		Assert.Equal (1, Count ("plays crash once"));
		// Reloaded so that the second case starts with a fresh car and closed dialogs.
		Load (3);
		OnCamera<GameDialogs> ().Btn_Play ();
		GameObject car = Car;
		Hit ("Box003");
		Assert.True (car.GetComponent<targetDetection> ().truckStill.activeSelf);
		Assert.True (OnCamera<GameDialogs> ().success.activeSelf);
		Assert.False (car.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void HurdlesCostLivesWorsenTheEffectsAndDestroyThePlayer ()
	{
		Load (3);
		GameObject car = Car;
		targetDetection player = car.GetComponent<targetDetection> ();
		string[] effects = { "smoke", "sparks", "fire", "explosion" };
		// Each hurdle hit turns off one of four lives and spawns the next effect. On the second
		// and third hits the previous effect must be gone, and the fourth hit destroys the car,
		// which Unity's overloaded == then reports as null.
		for (int hit = 1; hit <= 4; hit++) {
			Hit ("hurdle");
			Assert.Equal (4 - hit, System.Array.FindAll (player.life, l => l.activeSelf).Length);
			Assert.NotNull (GameObject.Find (effects [hit - 1] + "(Clone)"));
			if (hit > 1 && hit < 4)
				Assert.Null (GameObject.Find (effects [hit - 2] + "(Clone)"));
		}
		Assert.True (car == null);
	}

	[Fact]
	public void FallingObjectEndsTheGameOnGround ()
	{
		Load (3);
		OnCamera<GameDialogs> ().Btn_Play ();
		GameObject crate = Make<ObjectFalling> ("crate");
		crate.AddComponent<AudioSource> ();
		GameObject ground = Make<BoxCollider> ("ground");
		// An untagged ground collider is ignored. Only the tag ground ends the game, playing the
		// crate's sound once.
		crate.SendMessage ("OnCollisionEnter", new Collision { collider = ground.collider });
		Assert.False (OnCamera<GameDialogs> ().gameover.activeSelf);
		ground.tag = "ground";
		crate.SendMessage ("OnCollisionEnter", new Collision { collider = ground.collider });
		Assert.True (OnCamera<GameDialogs> ().gameover.activeSelf);
		Assert.Equal (1, Count ("[sound] crate plays"));
	}

	[Fact]
	public void PassingACheckpointTurnsTheArrowToTheNext ()
	{
		Load (3);
		CheckpointController checkpoints = OnCamera<CheckpointController> ();
		Assert.Same (checkpoints.checkpoints [0], checkpoints.arrow.arrowTarget);
		// Only a trigger exit by the object named Collider advances the count and moves the arrow
		// to the next checkpoint.
		Leave (checkpoints.checkpoints [0], "Collider");
		Assert.Equal (1, CheckpointController.currentcheckpoint);
		Assert.Same (checkpoints.checkpoints [1], checkpoints.arrow.arrowTarget);
		Engine.Frame ();
		// The arrow turns toward its new target only when a frame runs; its yaw is checked to one
		// decimal place.
		Assert.Equal (14.0, checkpoints.arrow.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void CheckpointsCountOnceOnlyForTheColliderAndKeepTheLastTarget ()
	{
		Load (3);
		CheckpointController checkpoints = OnCamera<CheckpointController> ();
		Leave (checkpoints.checkpoints [0], "Car");
		Assert.Equal (0, CheckpointController.currentcheckpoint);
		// Each checkpoint is left twice, yet the count rises by one per checkpoint to end at 3,
		// and the arrow stays on the last one.
		foreach (GameObject checkpoint in checkpoints.checkpoints) {
			Leave (checkpoint, "Collider");
			Leave (checkpoint, "Collider");
		}
		Assert.Equal (3, CheckpointController.currentcheckpoint);
		Assert.Same (checkpoints.checkpoints [2], checkpoints.arrow.arrowTarget);
	}

	[Fact]
	public void TimerCountsDownWhileNotPausedAndOpensTimesUp ()
	{
		Load (4);
		Engine.Frame ();
		OnCamera<GameDialogs> ().Btn_Play ();
		// With one-second frames there are 29 running seconds, then 5 paused ones that must not
		// count, then 3 more. The limit therefore falls after the 29th running second and by the
		// 32nd.
		Time.unscaledDeltaTime = 1;
		Scenes.Frames (29);
		TimeController.isGamePaused = true;
		Scenes.Frames (5);
		Assert.False (OnCamera<GameDialogs> ().timesup.activeSelf);
		TimeController.isGamePaused = false;
		Scenes.Frames (3);
		Assert.True (OnCamera<GameDialogs> ().timesup.activeSelf);
		Assert.Equal (1, Count ("plays fail once"));
	}

	[Fact]
	public void BriefingPausesAndTypesTheMissionAfresh ()
	{
		Load (3);
		Missions missions = GameObject.FindWithTag ("controllsCamera").GetComponent<Missions> ();
		// The load's first frame typed one letter and each further frame adds one, while the
		// briefing holds the game paused and the controls hidden.
		Assert.Equal ("L", missions.text.text);
		Engine.Frame ();
		Assert.Equal ("Le", missions.text.text);
		Assert.True (TimeController.isGamePaused);
		Assert.False (OnCamera<GameDialogs> ().controls.activeSelf);
		Scenes.Frames (100);
		Assert.Equal (missions.missionText, missions.text.text);
		OnCamera<GameDialogs> ().Btn_Play ();
		Assert.False (missions.enabled);
		// Re-enabled after Play turned it off, the briefing starts typing again from the first
		// letter.
		missions.enabled = true;
		Scenes.Frames (2);
		Assert.Equal ("Le", missions.text.text);
	}
}
