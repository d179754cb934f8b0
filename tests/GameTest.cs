using System;
using System.IO;
using GssAdSdk;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine with the example's scenes and reads what is printed.</summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter log = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (log);
		foreach (GameObject g in Engine.objects.ToArray ()) Object.Destroy (g);
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Time.unscaledDeltaTime = 1 / 60f;
		Application.platform = RuntimePlatform.Android;
		Application.loadedLevel = -1;
		mainmenu.ispaid = false;
		TenlogixAds.tenlogixAdsSdk_initialized = false;
		Input.mousePosition = new Vector3 (50, 50, 0);
		Scenes.Register ();
	}

	public void Dispose () { Console.SetOut (console); }

	/// <summary>Loads the scene and runs its first frame.</summary>
	protected static void Load (int index)
	{
		Application.LoadLevel (index);
		Engine.Frame ();
	}

	protected static T OnCamera<T> () where T : Component { return Camera.main.GetComponent<T> (); }
	protected static int Pref (string key) { return PlayerPrefs.GetInt (key); }
	protected int Count (string text) { return log.ToString ().Split (text).Length - 1; }

	protected static GameObject Make<T> (string name = "object") where T : Component, new()
	{
		GameObject g = new GameObject (name);
		g.AddComponent<T> ();
		return g;
	}
}
