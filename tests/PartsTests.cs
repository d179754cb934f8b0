/*
 * Checks the small behaviour scripts one at a time on objects built in the test rather than loaded
 * from a scene. Each test sets public fields, runs frames with a fixed unscaled delta, and
 * compares positions, angles, static inputs or printed lines. Vectors are compared with Near,
 * which allows a distance of 0.01.
 */
using UnityEngine;
using Xunit;

/// <summary>The smaller scripts on objects of their own.</summary>
public class PartsTests : GameTest
{
	static GameObject At (string name, float x, float y, float z)
	{
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, z);
		return g;
	}

	static void Near (Vector3 expected, Vector3 actual)
	{
		Assert.True ((expected - actual).magnitude < 0.01f, expected + " != " + actual);
	}

	[Fact]
	public void ChaseCameraTrailsTheTargetAndSwitchesViews ()
	{
		// After one one-second frame the camera sits 5 up and 10 behind the car at the origin,
		// looking at it from 11.18 away, the length of (0, 5, 10).
		GameObject car = At ("car", 0, 0, 0);
		SmoothFollow follow = Make<SmoothFollow> ("camera").GetComponent<SmoothFollow> ();
		follow.target = car.transform;
		follow.targets = new[] { At ("dash", 0, 1, 5).transform, At ("back", 0, 1, -5).transform };
		follow.headLights = At ("lights", 0, 0, 0);
		Time.unscaledDeltaTime = 1;
		Engine.Frame ();
		Near (new Vector3 (0, 5, -10), follow.transform.position);
		Near (new Vector3 (0, 0, 0), follow.transform.position + follow.transform.forward * 11.18f);
		// An X of 90 moves the camera to the car's -x side. With height damping of 0.25, its
		// height goes a quarter of the way from 5 to the new 9, giving 6.
		follow.X = 90;
		follow.heightDamping = 0.25f;
		car.transform.position = new Vector3 (0, 4, 0);
		Engine.Frame ();
		Near (new Vector3 (-10, 6, 0), follow.transform.position);
		follow.SetTar_dash2 ();
		Assert.Same (follow.targets [1], follow.target);
		follow.LightSwitch ();
		Assert.False (follow.headLights.activeSelf);
		follow.SwitchCamera ();
		Assert.True (follow.cameraSwitch);
	}

	[Fact]
	public void PedalsSetTheStaticInputs ()
	{
		// The first frame must reset this accelerator input of 1 to 0.
		Mycanvasunitycarcontroller.raceinput = 1;
		Mycanvasunitycarcontroller pedals = Make<Mycanvasunitycarcontroller> ().GetComponent<Mycanvasunitycarcontroller> ();
		Engine.Frame ();
		Assert.Equal (0, Mycanvasunitycarcontroller.raceinput);
		pedals.setrace_btpress ();
		Assert.True (Mycanvasunitycarcontroller.gearup);
		// In this sequence, each pedal press clears the other pedal's input and sets its own gear
		// flag.
		pedals.setbackbrake_btpress ();
		Assert.Equal (0, Mycanvasunitycarcontroller.raceinput);
		Assert.Equal (1, Mycanvasunitycarcontroller.backbrakeinput);
		Assert.True (Mycanvasunitycarcontroller.geardown);
		pedals.setrace_btpress ();
		Assert.Equal (0, Mycanvasunitycarcontroller.backbrakeinput);
		pedals.setrace_btrealease ();
		pedals.setbackbrake_btrelease ();
		Assert.False (Mycanvasunitycarcontroller.gearup || Mycanvasunitycarcontroller.geardown);
		pedals.sethandbrake_btpress ();
		Assert.Equal (1, Mycanvasunitycarcontroller.handbrakeinput);
		pedals.sethandbrake_btrelease ();
		Assert.Equal (0, Mycanvasunitycarcontroller.handbrakeinput);
	}

	[Fact]
	public void ArrowsFaceTheirTargets ()
	{
		TargetPod pod = Make<TargetPod> ().GetComponent<TargetPod> ();
		TargetPod1 pod1 = Make<TargetPod1> ().GetComponent<TargetPod1> ();
		// Both arrow scripts turn to face a target 5 units along +x, and setarowtarget replaces
		// the target from the next frame on.
		pod.arrowTarget = pod1.arrowTarget = At ("east", 5, 0, 0);
		Engine.Frame ();
		Near (new Vector3 (1, 0, 0), pod.transform.forward);
		Near (new Vector3 (1, 0, 0), pod1.transform.forward);
		pod.setarowtarget (At ("north", 0, 0, 5));
		Engine.Frame ();
		Near (new Vector3 (0, 0, 1), pod.transform.forward);
	}

	[Fact]
	public void HitCheckerFindsTheButtonUnderThePointerOnly ()
	{
		// The camera looks toward the button at the origin from z -10. The pointer at (3, 0, 0)
		// misses the button and the origin hits it, while a box at z -2 between them blocks the
		// hit.
		GameObject camera = At ("camera", 0, 0, -10);
		camera.tag = "MainCamera";
		Camera cam = camera.AddComponent<Camera> ();
		GameObject button = Make<BoxCollider> ("button");
		button.AddComponent<Mybutton> ();
		Engine.Frame ();
		Input.mousePosition = new Vector3 (3, 0, 0);
		Assert.False (Mybutton.HitChecker (button));
		Input.mousePosition = new Vector3 (0, 0, 0);
		Assert.True (Mybutton.HitChecker (button));
		Assert.True (Mybutton.HitChecker (button, cam));
		At ("cover", 0, 0, -2).AddComponent<BoxCollider> ();
		Assert.False (Mybutton.HitChecker (button));
	}

	[Fact]
	public void MinimapDotFollowsOnTheGround ()
	{
		GameObject car = At ("car", 3, 7, 4);
		car.transform.Rotate (0, 30, 0);
		// The dot keeps its own height of 50 and takes the car's x, its z and its 30-degree yaw.
		mapDotFollow dot = At ("dot", 0, 50, 0).AddComponent<mapDotFollow> ();
		dot.target = car.transform;
		Engine.Frame ();
		Near (new Vector3 (3, 50, 4), dot.transform.position);
		Assert.Equal (30, dot.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void FollowerMovesTowardItsTarget ()
	{
		movemwnt follower = Make<movemwnt> ().GetComponent<movemwnt> ();
		follower.Target = At ("target", 3, 0, 0).transform;
		Time.unscaledDeltaTime = 1;
		Engine.Frame ();
		// With a target 3 units away and a one-second frame, the follower ends 0.9 units along,
		// facing the target.
		Near (new Vector3 (0.9f, 0, 0), follower.transform.position);
		Near (new Vector3 (1, 0, 0), follower.transform.forward);
	}

	[Fact]
	public void SpinnersTurnAboutY ()
	{
		Transform rotor = Make<MoveRotor> ().transform;
		Rotatiion spinner = Make<Rotatiion> ().GetComponent<Rotatiion> ();
		spinner.rotate = 7;
		Transform excavator = Make<rotationexcavator> ().transform;
		// Over two frames of 0.001 seconds each, the rotor must reach 80 degrees, the spinner 14
		// (twice its rotate of 7), and the excavator 0.036 degrees.
		Time.unscaledDeltaTime = 0.001f;
		Engine.Frame ();
		Engine.Frame ();
		Assert.Equal (80, rotor.eulerAngles.y, 2);
		Assert.Equal (14, spinner.transform.eulerAngles.y, 2);
		Assert.Equal (0.036, excavator.eulerAngles.y, 3);
	}

	[Fact]
	public void ExcavatorPaintFollowsTheSelection ()
	{
		Renderer body = Make<Renderer> ("body").renderer;
		body.materials = new Material[11];
		for (int i = 0; i < 11; i++) body.materials [i] = new Material ();
		shift paint = Make<shift> ().GetComponent<shift> ();
		paint.Body = body.gameObject;
		// With selection off, the fifth material is painted blue; re-sending Start after selection
		// is turned on repaints it red.
		excavatorselectionscript.selection = false;
		Engine.Frame ();
		Assert.Equal (body.materials, paint.materials);
		Assert.Equal (Color.blue, body.materials [4].color);
		excavatorselectionscript.selection = true;
		paint.SendMessage ("Start");
		Assert.Equal (Color.red, body.materials [4].color);
	}

	[Fact]
	public void LooperPlaysTheClipAgainWhenItEnds ()
	{
		AudioSource source = Make<AudioLooper> ("engine").AddComponent<AudioSource> ();
		source.clip = new AudioClip ();
		source.clip.length = 1;
		// Five frames of 0.3 seconds span 1.5 seconds of a 1-second clip, giving two plays.
		Time.unscaledDeltaTime = 0.3f;
		Scenes.Frames (5);
		Assert.Equal (2, Count ("[sound] engine plays"));
	}

	[Fact]
	public void PathDrawsBetweenConsecutiveChildren ()
	{
		GameObject path = Make<PathShow> ("path");
		// Three children give two gizmo lines, one between each consecutive pair.
		foreach (float z in new float[] { 1, 2, 3 })
			At ("point", 0, 0, z).transform.parent = path.transform;
		path.SendMessage ("OnDrawGizmos");
		Assert.Equal (2, Count ("[gizmo]"));
		Assert.Equal (1, Count ("[gizmo] line (0.0, 0.0, 1.0) to (0.0, 0.0, 2.0)"));
		Assert.Equal (1, Count ("[gizmo] line (0.0, 0.0, 2.0) to (0.0, 0.0, 3.0)"));
	}
}
