/*
 * Runs the in-level flow around one car. Start freezes the car's Rigidbody as kinematic behind the
 * mission panel and paints the body from the saved "index"; Btn_Play releases the car and shows
 * the driving controls. The result dialogs (success, failed, game over, time's up) and pause share
 * one pattern: hide the controls, set TimeController.isGamePaused, show their panel, set
 * Time.timeScale to 0 and call ShowAdd. An active btn_Paused acts as the "level running" flag.
 * Most dialogs act only while it is active, and ShowAdd deactivates it, so once one dialog is up,
 * later result calls are ignored until Btn_Play or Btn_Resume reactivate it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GssAdSdk;

public class GameDialogs : GSSNetworkHandlerDelegate {

	public GameObject success;
	public GameObject failed;
	public GameObject timesup;
	public GameObject gameover;
	public GameObject paused;
	public GameObject levelicon;
	public GameObject controls;
	public GameObject JoystickPanel;
	public GameObject guicontrols;
	public GameObject mission;
	public GameObject btn_Paused;
	public GameObject loading;
	public GameObject drive;
	public  GameObject fly;
	public GameObject popups;

	public AudioClip comp;
	public AudioClip fail;
	public AudioClip crash;
	public AudioClip btnselect;

	public GameObject wheels;
	public GameObject tyres;
	public GameObject body;
	public GameObject body2;
	public GameObject body3;
	public GameObject backPart;
	public GameObject arrow;
	public GameObject camera;
	public  GameObject lights;
	public GameObject dashboard;

    public GameObject Hundredpoint;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
    /// <summary>
    /// Static, so this running total survives scene loads within one session, unlike the persisted
    /// "Cash" pref that Dia_Success also raises.
    /// </summary>
    public static int cash = 0;

	public TextMesh money;
	public TextMesh Cash;
	public TextMesh currentcash;
	public TextMesh sign;
	public TextMesh Score;

	public Material material1;
	public Material material2;
	public Material material3;
	public Material material4;

	public GameObject camexcavatorcontrol;
	/// <summary>
	/// Position in the seven-step camera cycle of Change_Camera_Angles, always 0 to 6.
	/// </summary>
	int count;
	int index;
	/// <summary>
	/// True while the interior view set up by inner_Camera is showing.
	/// </summary>
	bool is_on;


	void Start(){

		MoPubAds.hideBanner ();
		Debug.Log ("cashgive");
		controls.SetActive (false);
		mission.SetActive (true);
		// The car stays frozen while the mission panel is up; Btn_Play clears isKinematic again.
		GameObject.FindWithTag ("Car").GetComponent<Rigidbody> ().isKinematic = true;

		// Saved skin choice: 0 gives texture4, and 1 to 3 give texture1 to texture3. Any other
		// value leaves the body's first material as authored.
		index = PlayerPrefs.GetInt ("index");
		Debug.Log ("Index is: " + index);
		if (index == 0) {
			body.renderer.materials [0].mainTexture = texture4;
		}
		else if (index == 1)
		{
			body.renderer.materials [0].mainTexture = texture1;
		}
		else if (index == 2)
		{
			body.renderer.materials [0].mainTexture = texture2;
		}
		else if (index == 3)
		{
			body.renderer.materials [0].mainTexture = texture3;
		}
		StartCoroutine ("sprite_display"); 
		// Time.timeScale is global, so it is still 0 when a dialog froze the game and Btn_Restart
		// or Btn_Next then loaded a scene; it is reset here.
		Time.timeScale = 1;
	}

	void Update(){

		Debug.Log ("update paisy");
		// On Android the back key opens the pause dialog, which does nothing if btn_Paused is
		// already hidden.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			audio.PlayOneShot (btnselect);
			
			if (Application.platform == RuntimePlatform.Android) {
				Dia_Paused (true);
			}
		}
	}

    /// <summary>
    /// Hiding the pause button is what makes later dialog calls skip. The method then requests the
    /// banner, the reward video and the end-of-level interstitial.
    /// </summary>
    public void ShowAdd()
    {
        btn_Paused.SetActive(false);
        
        MoPubAds.showBanner();
        MoPubAds.showRewardVideo(MoPubAds._interstitialOnVideo);
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        
       
    }
	
	public void Dia_Success(){
        if (btn_Paused.activeSelf)
        {
            Hundredpoint.animation.Play("popUP");
            // Adds 100 to the persisted total: with a saved 250, "Cash" becomes 350 and the text
            // below shows $350.
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash")+100);
            

            cash += 100;

            JoystickPanel.SetActive(false);
            controls.SetActive(false);
            guicontrols.SetActive(false);

            TimeController.isGamePaused = true;
            audio.PlayOneShot(comp);

            success.SetActive(true);
            btn_Paused.SetActive(false);
            
            money.text = "Money earned till now: $" + PlayerPrefs.GetInt("Cash").ToString();
            Debug.Log("playerpref-levelopen" + PlayerPrefs.GetInt("LevelOpen"));
            // Progress is tracked by scene index. Finishing scene 4 raises LevelOpen to 3 unless
            // it is already 3 or more, so this never lowers it.
            if (PlayerPrefs.GetInt("LevelOpen") < Application.loadedLevel - 1)
            {
                PlayerPrefs.SetInt("LevelOpen", Application.loadedLevel - 1);
            }
            ShowAdd();
            Time.timeScale = 0.0f;

          

           


        }
	}


	public void Dia_Failed(){
        if (btn_Paused.activeSelf)
        {

            controls.SetActive(false);
            JoystickPanel.SetActive(false);
            guicontrols.SetActive(false);
            audio.PlayOneShot(crash);
            TimeController.isGamePaused = true;
            failed.SetActive(true);
            Time.timeScale = 0;
            ShowAdd();
        }
	}


	/// <summary>
	/// The bool argument is not read. The call is skipped when btn_Paused is already hidden, so
	/// pausing over a result dialog does nothing.
	/// </summary>
	public void Dia_Paused(bool a){
		audio.PlayOneShot (btnselect);

        if (btn_Paused.activeSelf)
        {

            ShowAdd();
            controls.SetActive(false);
			guicontrols.SetActive (false);
			JoystickPanel.SetActive (false);
			paused.SetActive (true);
			btn_Paused.SetActive (false);
			TimeController.isGamePaused = true;
			Time.timeScale = 0;
		
        }
		
	}
	/// <summary>
	/// Same steps as Dia_Paused but without the btn_Paused check, so it pauses even after another
	/// dialog has hidden the button.
	/// </summary>
	public void Dia_Pausedbt() {
		
		ShowAdd ();
		audio.PlayOneShot (btnselect);
		controls.SetActive (false);
		JoystickPanel.SetActive (false);
		guicontrols.SetActive (false);
		paused.SetActive (true);
		btn_Paused.SetActive (false);
		TimeController.isGamePaused = true;
		Time.timeScale = 0;
		
	}

	public void Dia_GameOver(){
		if (btn_Paused.activeSelf)
		{		
			audio.PlayOneShot (fail);
			controls.SetActive (false);
			JoystickPanel.SetActive (false);
			guicontrols.SetActive (false);
			TimeController.isGamePaused = true;
			gameover.SetActive (true);			
			Time.timeScale = 0;
			ShowAdd();
		}
	}

	public void Dia_TimesUp(){
		if (btn_Paused.activeSelf)
		{
			audio.PlayOneShot (fail);
			TimeController.isGamePaused = true;
			controls.SetActive (false);
			JoystickPanel.SetActive (false);
			guicontrols.SetActive (false);
			timesup.SetActive (true);
			Time.timeScale = 0;
			ShowAdd();
		}
	}

	public void Btn_Main(){
		audio.PlayOneShot (btnselect);
		Application.LoadLevel (0);
	}

	public void Btn_Restart(){

		MoPubAds.hideBanner ();
		MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);
		audio.PlayOneShot (btnselect);
		paused.SetActive (false);
		success.SetActive (false);
		timesup.SetActive (false);
		gameover.SetActive (false);
		failed.SetActive (false);
		loading.SetActive (true);
		// Reloads the current scene by index; Start there restores Time.timeScale and shows the
		// mission panel again.
		Application.LoadLevel (Application.loadedLevel);
	}


	/// <summary>
	/// Each store button plays the click and opens a fixed store page URL only when running on
	/// Android; elsewhere it only plays the sound.
	/// </summary>
	public void OpenPoliceChaseStore(){
		audio.PlayOneShot (btnselect);
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solsario.flying.car.racing.police.chase");
		}
	}


	public void OpenTruckTransporterStore(){
		audio.PlayOneShot (btnselect);
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solsario.flying.car.transporter.truck&hl=en");
		}
	}

	public void OpenSchoolBusStore(){
		audio.PlayOneShot (btnselect);
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solsario.flying.school.bus.simulator");
		}
	}

	public void OpenFireDragonStore(){
		audio.PlayOneShot (btnselect);
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solsario.flying.fire.dragon.simulator");
		}
	}

	public void Btn_Next(){
		MoPubAds.hideBanner ();
		MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);
		audio.PlayOneShot (btnselect);
		loading.SetActive (true);
		// Scene 7 wraps back to scene 3, so from scene 5 the next scene is 6, and from scene 7 it
		// is 3.
		if (Application.loadedLevel == 7) {
			Application.LoadLevel (3);
		} else {
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}

	public void Btn_Play(){
		MoPubAds.hideBanner ();
		audio.PlayOneShot (btnselect);
		fly.SetActive (true);
		drive.SetActive (true);

		// Turns off the Missions component on the "controllsCamera" object and sets its
		// isMissionTyping flag. sprite_display enables that component on mobile.
		GameObject.FindWithTag ("controllsCamera").GetComponent<Missions> ().enabled = false;
		GameObject.FindWithTag ("controllsCamera").GetComponent<Missions> ().isMissionTyping = true;
		controls.SetActive (true);
		JoystickPanel.SetActive (false);
		guicontrols.SetActive (true);
		mission.SetActive (false);
		TimeController.isGamePaused = false;
		GameObject.FindWithTag ("MainCamera").GetComponent<TimeController> ().enabled = true;
		btn_Paused.SetActive(true);
		levelicon.SetActive (false);
		GameObject.FindWithTag ("Car").GetComponent<Rigidbody> ().isKinematic = false;

	}

	/// <summary>
	/// Undoes a pause. It hides the pause panel, reactivates btn_Paused with its BoxCollider
	/// enabled, restores the controls and sets timeScale back to 1.
	/// </summary>
	public void Btn_Resume(){
		
		MoPubAds.hideBanner ();
		audio.PlayOneShot (btnselect);
		paused.SetActive (false);
		btn_Paused.SetActive (true);
		btn_Paused.GetComponent<BoxCollider>().enabled=true;
		controls.SetActive (true);
		guicontrols.SetActive (true);
		TimeController.isGamePaused = false;
		Time.timeScale = 1;
	}

	public void Change_Camera_Angles(){
		audio.PlayOneShot (btnselect);

		// Each press sends the next of SetTar1 to SetTar7 to this object and its ancestors. After
		// SetTar7 the count resets, so the eighth press sends SetTar1 again.
		if (count == 0) {
			SendMessageUpwards ("SetTar1");
			count += 1;
		}

		else if (count == 1) {
			SendMessageUpwards ("SetTar2");
			count += 1;
		}
		else if (count == 2) {
			SendMessageUpwards ("SetTar3");
			count += 1;
		}
		else if (count == 3) {
			SendMessageUpwards ("SetTar4");
			count += 1;
		}
		else if (count == 4) {
			SendMessageUpwards ("SetTar5");
			count += 1;
		}
		else if (count == 5) {
			SendMessageUpwards ("SetTar6");
			count += 1;
		}
		else if (count == 6) {
			SendMessageUpwards ("SetTar7");
			count = 0;
		}

	}

	/// <summary>
	/// Toggles between two views. The interior view sends SetTar8, shows camera and dashboard, and
	/// hides back part, tyres, wheels, body and arrow. The exterior view sends SetTar7 and shows
	/// those parts again.
	/// </summary>
	public void inner_Camera(){
		if (is_on == false) {
			SendMessageUpwards ("SetTar8");
			camera.SetActive (true);
			dashboard.SetActive (true);
			
			backPart.SetActive (false);
			tyres.SetActive (false);
			wheels.SetActive (false);
			body.SetActive (false);
			arrow.SetActive (false);
			
			is_on = true;
			Debug.Log ("Inner camera on");

		} else if (is_on == true){

			camera.SetActive (false);
			dashboard.SetActive (false);
			SendMessageUpwards ("SetTar7");
			tyres.SetActive (true);
			wheels.SetActive (true);
			body.SetActive (true);
			arrow.SetActive (true);
			backPart.SetActive (true);
			is_on = false;
			Debug.Log ("Inner camera off");
		}
	}

	/// <summary>
	/// Runs only on Android or iPhone builds: it shows the mission panel, enables Missions and
	/// hides both control sets. Other platforms keep what Start set.
	/// </summary>
	IEnumerator sprite_display(){
		  	if(Application.platform == RuntimePlatform.Android || Application.platform ==RuntimePlatform.IPhonePlayer)
			{
			
			
				 mission.SetActive (true);
				 GameObject.FindWithTag ("controllsCamera").GetComponent<Missions> ().enabled = true;
				 controls.SetActive (false);
				 guicontrols.SetActive (false);
				
				yield return new WaitForSeconds(1);
			}
		
	} 
	/// <summary>
	/// Both network callbacks pass the ad SDK its init data: the response text on success, null on
	/// failure.
	/// </summary>
	public override void NetworkCallFailure(string errorMsg) {
		TenlogixAds.init (null);
	}
	
	public override void NetworkCallSuccess(string data) {
		
		TenlogixAds.init (data);
	}
}
