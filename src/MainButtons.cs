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
	/// This has no body, so a button wired here does nothing.
	/// </summary>
	public void Btn_Play() {

	}
}
