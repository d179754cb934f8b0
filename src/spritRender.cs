/*
 * On start, a coroutine yields once, hides controls, shows missions, sets the global pause flag
 * and enables Missions on the object tagged controllsCamera.
 */
using UnityEngine;
using System.Collections;

public class spritRender : MonoBehaviour {
    public GameObject missions;
    public GameObject controls;

	// Use this for initialization
	void Start () {
        
		StartCoroutine ("sprite_display");
		print ("In the start function");
	}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator sprite_display(){

		yield return new WaitForSeconds(0.0f);
        controls.SetActive(false);
        missions.SetActive(true);
		Debug.Log ("This is mission sprite");
		TimeController.isGamePaused = true;
		GameObject.FindWithTag ("controllsCamera").GetComponent<Missions> ().enabled = true;
	}
}
