using UnityEngine;

public class Rotatiion : MonoBehaviour {
	public float rotate;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// rotate is degrees per frame, so the spin speed follows the frame rate.
		transform.Rotate (0, rotate,0);
	}
}
