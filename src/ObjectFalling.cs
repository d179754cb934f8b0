using UnityEngine;

public class ObjectFalling : MonoBehaviour {

	public AudioClip crack;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision col)
	{
		// Touching anything tagged "ground" or "fail" plays the crack sound and opens the
		// game-over dialog.
		if (col.collider.tag == "ground" || col.collider.tag == "fail")
		{
			audio.PlayOneShot(crack);
			GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_GameOver();
		}
	}
}
