/*
 * Runs the main menu and sets up ads, and it also serves as the delegate for the ad SDK's network
 * calls. Awake loads the banner, interstitial and reward ads. On Android, or on iPhone when not
 * paid, Start configures the SDK once and shows the banner and an interstitial. Update opens the
 * exit dialog on Escape on Android and handles clicks found by a raycast from the main camera:
 * play, store links, and the exit dialog's yes and no. The network callbacks pass the returned
 * data, or null on failure, to the SDK's init.
 */
using UnityEngine;
using System.Collections;

public class mainmenu : GssAdSdk.GSSNetworkHandlerDelegate
{
	Ray ray;
	RaycastHit hit;
	public AudioClip bsound;
	public GameObject dialogexit, fb, exit, play, moreapps, yes, no,icon1,icon2;
	public static bool ads =false;
	/// <summary>
	/// Static, and read by horseSelection to skip prices. Start resets it to false each time this
	/// menu starts.
	/// </summary>
	public static bool ispaid;


	void Awake(){

		MoPubAds.initBanner(MoPubAds._bannerAdUnitId,MoPubAdPosition.TopLeft);
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId); //on GP end screen
		MoPubAds.loadAd (MoPubAds._interstitialOnExit); //on gme exit prompt
		MoPubAds.loadAd (MoPubAds._interstitialOnSelectionId);
		MoPubAds.initializeRewardVideo (MoPubAds._interstitialOnVideo); //Reward ads play with videos
		MoPubAds.requestRewardVideo (MoPubAds._interstitialOnVideo); //Request for reward video
	}
	void Start()
	{
		ispaid = false;
		// ispaid was just set to false, so this branch runs on both Android and iPhone.
		if (Application.platform == RuntimePlatform.Android || (Application.platform == RuntimePlatform.IPhonePlayer && ispaid == false)) {
			// Configuration runs only while the SDK reports it is not initialized. The screen is
			// also kept from sleeping.
			if (GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized == false) {
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
				GssAdSdk.NetworkHandler tlHandler = new GssAdSdk.NetworkHandler(this);
				GssAdSdk.TenlogixAds.setConfig(false, "com.example.flying.car.offroad.monster", "Flying Car Offroad Monster 4x4", "1", tlHandler, GssAdSdk.TenlogixAds.ScreenOrientation_Landscape);
			}
			MoPubAds.showBanner ();
			MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);
			icon1.SetActive (false);
			icon2.SetActive (true);
		}

	}

	void Update()
	{
		// On Android, Escape shows the exit ad and dialog and hides the four main buttons, the
		// same as a click on the exit button.
		if (Input.GetKeyUp (KeyCode.Escape) && Application.platform == RuntimePlatform.Android) {
			
			MoPubAds.showAd(MoPubAds._interstitialOnExit);
			
			
			dialogexit.SetActive (true);
			
			fb.SetActive(false);
			exit.SetActive(false);
			play.SetActive(false);
			moreapps.SetActive(false);
			
		}
		
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			
			
			
			if (Input.GetMouseButtonDown (0)) {
				
				Debug.Log(hit.collider.name);
				audio.PlayOneShot (bsound);
				


				if(hit.collider.name=="play"){
					// Loads the scene at build index 1.
					Application.LoadLevel(1);
				}
				// Matches either by collider name or by the moreapps object itself.
				if(hit.collider.name=="moreapps" || hit.collider.gameObject==moreapps){
					Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
				}
				if(hit.collider.name=="feedback"){
					
					Application.OpenURL ("market://details?id=com.example.flying.car.offroad.monster");
				}
				
			}
			
			// Besides the dialog and ad, this also swaps icon1 for icon2, which Escape does not
			// do.
			if(Input.GetMouseButtonDown (0) && hit.collider.gameObject==exit){
				dialogexit.SetActive(true);
                if (Application.platform == RuntimePlatform.Android || (Application.platform == RuntimePlatform.IPhonePlayer && ispaid == false))
                {
					MoPubAds.showAd(MoPubAds._interstitialOnExit);
                    
                    
				}
				icon1.SetActive(false);
				icon2.SetActive(true);
				exit.SetActive(false);
				play.SetActive(false);
				moreapps.SetActive(false);
				fb.SetActive(false);
			}
			
			if(Input.GetMouseButtonDown (0) && hit.collider.gameObject==yes){
				Application.Quit();
				
			}
			
			if(Input.GetMouseButtonDown (0) && hit.collider.name=="icon"){
				Application.OpenURL (""+MiniADdIcon_script.miniicon_url);
			}
			
			
			// Undoes the exit dialog state: it restores icon1 and the four main buttons.
			if(Input.GetMouseButtonDown (0) && hit.collider.gameObject==no){
				Debug.Log("quit");
				icon2.SetActive(false);
				icon1.SetActive(true);
				dialogexit.SetActive(false);
				fb.SetActive(true);
				exit.SetActive(true);
				play.SetActive(true);
				moreapps.SetActive(true);
			}
		}
		
	}
	/// <summary>
	/// After 0.2 s, resets the sprite tint to white. gob must have a SpriteRenderer.
	/// </summary>
	private IEnumerator changecolor(GameObject gob){
		
		yield return new WaitForSeconds(0.2f);
		gob.GetComponent<SpriteRenderer>().color = Color.white;
	}
	/// <summary>
	/// On failure, init receives null instead of response data.
	/// </summary>
	public override void NetworkCallFailure(string errorMsg) {
		GssAdSdk.TenlogixAds.init (null);
	
	}
	
	public override void NetworkCallSuccess(string data) {
		GssAdSdk.TenlogixAds.init (data);
	}
}
