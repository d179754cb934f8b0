// Stand-in for the Unity engine (not Unity's code): the frame loop, coroutines, scene loading, time,
// input and saved preferences. The host (the example, the tests) sets the build list, builds each scene
// in Application.buildScene, presses the pointer and keys through Input, and runs Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static int frameCount;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float resumeAt;
		}

		/// <summary>One frame as Unity runs it: Awake, Start, Update, the coroutine steps that are due, LateUpdate.</summary>
		public static void Frame ()
		{
			Application.LoadPending ();
			Run ("Awake", b => !b.awoken && (b.awoken = true));
			Run ("Start", b => b.enabled && !b.started && (b.started = true));
			Run ("Update", b => b.enabled && b.started);
			foreach (Routine r in routines.ToArray ())
				if (!r.owner)
					routines.Remove (r);
				else if (r.frame < frameCount && r.resumeAt <= Time.time && r.owner.gameObject.activeInHierarchy)
					Step (r);
			Run ("LateUpdate", b => b.enabled && b.started);
			Input.EndFrame ();
			Time.time += Time.deltaTime;
			frameCount++;
			Application.LoadPending ();
		}

		static void Run (string message, Func<MonoBehaviour, bool> when)
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject g in objects)
				if (g.activeInHierarchy) behaviours.AddRange (g.GetComponents<MonoBehaviour> ());
			foreach (MonoBehaviour b in behaviours)
				if (b && b.gameObject.activeInHierarchy && when (b))
					b.Call (message);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r)
		{
			if (!r.steps.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = frameCount;
			r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}

		internal static void Clear ()
		{
			foreach (GameObject g in objects.ToArray ()) Object.Destroy (g);
			routines.Clear ();
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public enum RuntimePlatform { Android, IPhonePlayer, WindowsPlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel;
		/// <summary>The build list, set by the host: scene names by build index.</summary>
		public static string[] levels = new string[0];
		/// <summary>Set by the host: builds the scene of that build index, as its scene file would.</summary>
		public static Action<int> buildScene;
		static int pending = -1;

		/// <summary>At the end of the frame the old scene's objects are destroyed and the new scene is built.</summary>
		public static void LoadLevel (int index) { pending = index; }
		public static void LoadLevel (string name)
		{
			int index = Array.IndexOf (levels, name);
			if (index < 0) Debug.Log ("Level '" + name + "' is not in the build list");
			else LoadLevel (index);
		}

		internal static void LoadPending ()
		{
			if (pending < 0) return;
			loadedLevel = pending;
			pending = -1;
			Debug.Log ("[load] " + loadedLevel + " " + levels[loadedLevel]);
			Engine.Clear ();
			buildScene (loadedLevel);
		}

		public static void OpenURL (string url) { Debug.Log ("[url] " + url); }
		public static void Quit () { Debug.Log ("[quit]"); }
	}

	public static class Time
	{
		public static float timeScale = 1, time;
		/// <summary>The frame's length, set by the host.</summary>
		public static float unscaledDeltaTime = 1 / 60f;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		static bool mouseDown;
		static KeyCode? keyUp;

		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetKeyUp (KeyCode key) { return keyUp == key; }

		/// <summary>For the host: the pointer goes down at that screen point during the next frame.</summary>
		public static void Press (Vector3 point) { mousePosition = point; mouseDown = true; }
		/// <summary>For the host: the key comes up during the next frame.</summary>
		public static void Release (KeyCode key) { keyUp = key; }
		internal static void EndFrame () { mouseDown = false; keyUp = null; }
	}

	/// <summary>Saved values, kept in memory; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
