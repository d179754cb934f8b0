// Stand-in for the Unity engine (not Unity's code): cameras, colliders, raycasts, renderers and sound.
// Nothing is drawn or heard: a sound, an animation or a gizmo prints one line naming it.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The Camera on the active object tagged "MainCamera".</summary>
		public static Camera main {
			get {
				GameObject g = GameObject.FindWithTag ("MainCamera");
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}

		/// <summary>A ray from the screen point along the camera's forward, one screen unit to a world unit.</summary>
		public Ray ScreenPointToRay (Vector3 point)
		{
			return new Ray (transform.position + transform.rotation * new Vector3 (point.x, point.y, 0), transform.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider of an active object whose box (position ± localScale/2) the ray crosses.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject g in Engine.objects) {
				Collider c = g.GetComponent<Collider> ();
				float distance;
				if (c != null && c.enabled && g.activeInHierarchy && Crosses (ray, g.transform, out distance) && distance < hit.distance)
					hit = new RaycastHit { collider = c, distance = distance };
			}
			return hit.collider != null;
		}

		static bool Crosses (Ray ray, Transform box, out float near)
		{
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] c = { box.position.x, box.position.y, box.position.z }, s = { box.localScale.x, box.localScale.y, box.localScale.z };
			near = 0;
			float far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				float low = c[i] - s[i] / 2, high = c[i] + s[i] / 2;
				if (d[i] == 0) {
					if (o[i] < low || o[i] > high) return false;
					continue;
				}
				float t1 = (low - o[i]) / d[i], t2 = (high - o[i]) / d[i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			return near <= far;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider { }
	public class Collision
	{
		public Collider collider;
	}
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Texture : Object { }
	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
	}
	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}
	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds; placeholder clips are silent and end at once.</summary>
		public float length;
	}
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float end = float.MinValue;
		public bool isPlaying { get { return Time.time < end; } }
		public void Play ()
		{
			end = Time.time + (clip == null ? 0 : clip.length);
			Debug.Log ("[sound] " + name + " plays " + clip);
		}
		public void PlayOneShot (AudioClip clip) { Debug.Log ("[sound] " + name + " plays " + clip + " once"); }
	}
	public class Animation : Behaviour
	{
		public void Play () { Debug.Log ("[animation] " + name + " plays"); }
		public void Play (string animation) { Debug.Log ("[animation] " + name + " plays " + animation); }
	}

	public static class Gizmos
	{
		public static void DrawLine (Vector3 from, Vector3 to) { Debug.Log ("[gizmo] line " + from + " to " + to); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
