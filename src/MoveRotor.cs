using UnityEngine;

public class MoveRotor : MonoBehaviour {
	public Vector3 rotationSpeed = new Vector3(0,40000,0);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins rotationSpeed degrees per second, independent of frame rate.
		transform.Rotate (rotationSpeed * Time.deltaTime);
	}
}
