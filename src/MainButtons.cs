using UnityEngine;

public class MainButtons : MonoBehaviour {
	
public MainButtons () {

	}
	// Use this for initialization
	void Start () {
			}

	// Update is called once per frame
	void Update () {



}
	/// <summary>
	/// Starts the game as the main menu's "play" does.
	/// </summary>
	public void Btn_Play() {
		Application.LoadLevel (1);
	}
}
