/*
 * Runs a selection screen where the player steps through four skins, indexes 0 to 3, applied to
 * the first material of one model. Paid skins are bought with a "Cash" balance kept in
 * PlayerPrefs. Each frame Update clamps the index and shows or hides the arrows, then on a left
 * click casts a ray from the mouse and acts on the name of the collider it hits: buy, step left or
 * right, back, or next. Purchases are stored as the PlayerPrefs flags "buybutton1" to
 * "buybutton3", holding 1, 2 and 3. While mainmenu.ispaid is true, no price is charged or shown.
 */
using System;
using UnityEngine;

public class horseSelection : MonoBehaviour
{
	public GameObject left, right;

	public GameObject truck;
	public Texture texture1, texture2, texture3, texture4;
	public TextMesh cash,sign;

	/// <summary>
	/// Start shows only element 0, and "nextbtn" destroys every element before the level selection
	/// scene loads.
	/// </summary>
	public GameObject[] horses;
	public AudioClip bsound;
	public GameObject buy1, buy2, buy3, play;
	public TextMesh limoprice;

	/// <summary>
	/// Current skin index, kept in 0..3 by Update: 0 uses texture4 and is free, while 1, 2 and 3
	/// use texture1, texture2 and texture3 at 300, 500 and 800.
	/// </summary>
	private int count;
	/// <summary>
	/// Set to the index from before each arrow step.
	/// </summary>
	private int curr_index;
	RaycastHit hit;
	public bool check;
	float factor = 4f;
	private float slowMotionTimeScale;

	void Start ()
	{
		count = 0;
		limoprice.text = "Free";
		buy1.gameObject.SetActive (false);
		buy2.gameObject.SetActive (false);
		play.gameObject.SetActive (true);
		PlayerPrefs.SetString ("player", "");
		horses [0].SetActive (true);
		for (int i = 1; i < horses.Length; i++) {
			horses [i].SetActive (false);
		}
		// With the default time scale of 1 and a factor of 4, this gives 0.25.
		slowMotionTimeScale = Time.timeScale / factor;
	}

	/// <summary>
	/// Charges only if Cash is at least 300, flag 1 is not set yet, and the game is not paid. For
	/// example, Cash 450 becomes 150 and the flag becomes 1, after which later calls change
	/// nothing.
	/// </summary>
	public void Buttonbuy1 ()
	{
		Debug.Log ("plz run");
		if(PlayerPrefs.GetInt("Cash")>=300 && PlayerPrefs.GetInt("buybutton1")!=1 && !mainmenu.ispaid){

			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-300);
			PlayerPrefs.SetInt ("buybutton1",1);
		}

	}
	public void Buttonbuy2 ()
	{
		if(PlayerPrefs.GetInt("Cash")>=500 && PlayerPrefs.GetInt("buybutton2")!=2 && !mainmenu.ispaid){
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-500);
			PlayerPrefs.SetInt ("buybutton2",2);
		}
	}
	public void Buttonbuy3 ()
	{
		if(PlayerPrefs.GetInt("Cash")>=800 && PlayerPrefs.GetInt("buybutton3")!=3 && !mainmenu.ispaid){
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-800);
			PlayerPrefs.SetInt ("buybutton3",3);
		}
	}

	void Update ()
	{

		sign.text = "total money="+PlayerPrefs.GetInt("Cash");

        // Clamping comes before the arrow toggles, so the arrows always match an index within
        // 0..3.
        if (count < 0) {
			count = 0;
		}
		if (count > 3) {
			count = 3;
		}
		if (count == 0) {
			left.SetActive (false);			
		}
		if (count == 3) {
			right.SetActive (false);			
		}
		if( count>0){
			left.SetActive(true);
	
		}
		if( count<3){
			right.SetActive(true);

		}


		// Clicks are handled only while some collider is under the mouse.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check == true) {
			if (Input.GetMouseButtonDown (0)) {
				// The button sound plays for a click on any collider, even one that matches no
				// name below.
				audio.PlayOneShot (bsound);
				// Repeats the rule in Buttonbuy1. The buy button and the price label stay as they
				// are until the next arrow step redraws them.
				if (hit.collider.name == "Buy1")
				{
					Debug.Log ("plz run");
					if(PlayerPrefs.GetInt("Cash")>=300 && PlayerPrefs.GetInt("buybutton1")!=1 && !mainmenu.ispaid){
						
						PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-300);
						PlayerPrefs.SetInt ("buybutton1",1);
					}

				}
				if (hit.collider.name == "Buy2"){
					if(PlayerPrefs.GetInt("Cash")>=500 && PlayerPrefs.GetInt("buybutton2")!=2 && !mainmenu.ispaid){
						PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-500);
						PlayerPrefs.SetInt ("buybutton2",2);
					}
				}
				if (hit.collider.name == "Buy3"){
					if(PlayerPrefs.GetInt("Cash")>=800 && PlayerPrefs.GetInt("buybutton3")!=3 && !mainmenu.ispaid){
						PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")-800);
						PlayerPrefs.SetInt ("buybutton3",3);
					}

				}
				// Stepping left shows the base price for 1 and 2 without reading the purchase
				// flags, and it hides every buy button. Only the step back to 0 turns play on
				// again.
				if (hit.collider.name == "leftbt") {
					Debug.Log("leftclick");

					curr_index = count;
					count--;
					
					if(count == 1){
						Debug.Log("leftclick+1");
						truck.renderer.materials [0].mainTexture = texture1;
						limoprice.text="$ 300";
						buy1.gameObject.SetActive(false);
						buy2.gameObject.SetActive(false);
						buy3.gameObject.SetActive(false);


					}
					else if(count == 2)
					{
						Debug.Log("leftclick+2");

						truck.renderer.materials [0].mainTexture = texture2;
						limoprice.text="$ 500";
						buy1.gameObject.SetActive(false);
						buy2.gameObject.SetActive(false);
						buy3.gameObject.SetActive(false);
					}
					else if(count == 0)
					{
						Debug.Log("leftclick+3");
						truck.renderer.materials [0].mainTexture = texture4;
						limoprice.text="Free";
						buy1.gameObject.SetActive(false);
						buy2.gameObject.SetActive(false);
						buy3.gameObject.SetActive(false);
						play.gameObject.SetActive(true);
					}
				}

				// Stepping right checks the flag for the new index. An unowned skin shows its
				// price and buy button and hides play. An owned one, or any skin when paid, shows
				// "Purchased" and play. For example, going from 0 to 1 with buybutton1 unset shows
				// "$ 300" and buy1.
				if (hit.collider.name == "right") {
					Debug.Log("right");
					curr_index = count;
					count++;
					if(count == 1)
					{
						Debug.Log("300rs");
						truck.renderer.materials [0].mainTexture = texture1;
						if(PlayerPrefs.GetInt("buybutton1")!=1 && !mainmenu.ispaid){
							limoprice.text="$ 300";
							buy1.gameObject.SetActive(true);
							buy2.gameObject.SetActive(false);
							play.gameObject.SetActive(false);
						}else
						{
							limoprice.text="Purchased";
							buy1.gameObject.SetActive(false);
							buy2.gameObject.SetActive(false);
							play.gameObject.SetActive(true);
						}


					}
					else if(count == 2)
					{
						Debug.Log("500rs");
						truck.renderer.materials [0].mainTexture = texture2;
						if(PlayerPrefs.GetInt("buybutton2")!=2 && !mainmenu.ispaid){
							limoprice.text="$ 500";
							buy1.gameObject.SetActive(false);
							buy2.gameObject.SetActive(true);
							play.gameObject.SetActive(false);
						}else{
							limoprice.text="Purchased";
							buy1.gameObject.SetActive(false);
							buy2.gameObject.SetActive(false);
							play.gameObject.SetActive(true);
						}
					}
					else if(count == 3)
					{
						Debug.Log("800rs");
						truck.renderer.materials [0].mainTexture = texture3;
						if(PlayerPrefs.GetInt("buybutton3")!=3 && !mainmenu.ispaid){
							limoprice.text="$ 800";
							buy3.gameObject.SetActive(true);
							buy2.gameObject.SetActive(false);
							buy1.gameObject.SetActive(false);
							play.gameObject.SetActive(false);
						}else
						{
							limoprice.text="Purchased";
							Debug.Log("else");
							buy3.gameObject.SetActive(false);
							buy2.gameObject.SetActive(false);
							buy1.gameObject.SetActive(false);
							play.gameObject.SetActive(true);
						}
					}
				

				}
				if (hit.collider.name == "backbtn") {
					Application.LoadLevel ("main");
				}
				if (hit.collider.name == "nextbtn") {
	
					// Saves the chosen index (0..3) under "index" before the models are destroyed
					// and the next scene loads.
					PlayerPrefs.SetInt ("index", count);
					Debug.Log ("Index is: " + count);

					for (int i=0; i<horses.Length; i++){
						Destroy (horses [i]);
					}
					Application.LoadLevel ("LevelSelection");
				}
			}
		}



	}
}
