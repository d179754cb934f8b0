using UnityEngine;

/// <summary>
/// Play() starts the clip again whenever it has ended, so it loops.
/// </summary>
public class AudioLooper : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (!audio.isPlaying) audio.Play();
	}
}
