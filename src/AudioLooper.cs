using UnityEngine;

/// <summary>
/// Play() restarts the clip on every frame, so it sounds again from the start each time.
/// </summary>
public class AudioLooper : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		transform.audio.Play();
	}
}
