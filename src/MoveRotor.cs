using UnityEngine;

public class MoveRotor : MonoBehaviour {
	public Vector3 rotationSpeed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins at a fixed 40000 degrees per second about local Y, independent of frame rate.
		transform.Rotate (new Vector3(0,40000,0) * Time.deltaTime);
	}
}
