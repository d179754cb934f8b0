/*
 * Handles the vehicle's trigger contacts. The object named Box003 shows the rested vehicle,
 * freezes time and opens the success dialog. Terrain opens the failure dialog, and each hurdle
 * costs one of four lives.
 */
using UnityEngine;

public class targetDetection : MonoBehaviour
{
	public GameObject destination,truckStill,myself;
	public GameObject smoke,fire,sparks,paint,explosion;
	public GameObject camera;
	public GameObject[] life;
	public  AudioClip coll;
	private GameObject smok,fir,spark,explod;
	/// <summary>
	/// Static hurdle hit count, reset to 0 in Start.
	/// </summary>
	public static int count;
	private int totalLife=4;
	// Use this for initialization
	void Start ()
	{
		count=0;
	}

	// Update is called once per frame
	void Update ()
	{

	}

	void OnTriggerEnter (Collider col)
	{
		Debug.Log ("On Trigger Enter calls: " + col.collider.name);

		if (col.collider.name == "Box003") {
			truckStill.SetActive(true);
			Time.timeScale=0f;
			
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
			myself.SetActive(false);
		}


		if (col.collider.tag == "hurdle") {
			count++;
			audio.PlayOneShot (coll);
			totalLife= totalLife-1;
			// The first totalLife icons stay visible. For example, after two hits totalLife is 2,
			// so only life[0] and life[1] are on.
			for(int i=0;i<life.Length;i++){
				if(i<totalLife){
					life[i].SetActive(true);
				}else{
					life[i].SetActive(false);
				}
			}
			// Each hit replaces the previous effect: smoke, then sparks, then fire. The fourth hit
			// spawns an explosion and destroys myself.
			if (count == 1) {
				 smok= (GameObject)Instantiate (smoke, transform.position, camera.transform.rotation);
			} else if (count == 2) {
				Destroy(smok);
				 spark= (GameObject)Instantiate (sparks, transform.position, camera.transform.rotation);

			} else if (count==3) {
				Destroy(spark);
				 fir= (GameObject)Instantiate (fire, transform.position, camera.transform.rotation);
			} else if (count==4)
			{
				Destroy(fir);
				 explod= (GameObject)Instantiate (explosion, transform.position, camera.transform.rotation);
				Destroy (myself);
			}
		}

		if (col.collider.name == "Terrain") {
			audio.PlayOneShot (coll);
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		}
	}
}
