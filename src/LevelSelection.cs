/*
 * Gates and opens levels from the level-select scene. Awake clamps the saved LevelOpen for unpaid
 * players to between 1 and 5, so 0 becomes 1 and 7 becomes 5. Update then enables the collider and
 * hides the sprite of the first levelOpen entries of levels every frame. A click is resolved by a
 * raycast from the mouse. The back, arrow and icon objects have their own actions, and any other
 * collider hit loads the scene named after that collider.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour {

	public bool check;

	public GameObject backBtn;
	public GameObject loading;

	public GameObject left;
	public GameObject rite;
	public GameObject secpart1;
	public GameObject secpart2;
	public GameObject LevelPanel;
	public GameObject icon;

	RaycastHit hit;

		public GameObject[] levels;
		public int levelOpen;

	public AudioClip bsound;

		void Awake() {
			Debug.Log (PlayerPrefs.GetInt ("LevelOpen"));

			if (PlayerPrefs.GetInt("LevelOpen") == 0 && !mainmenu.ispaid)	{
				PlayerPrefs.SetInt("LevelOpen", 1);
			}
			if (PlayerPrefs.GetInt ("LevelOpen") >= 6 && !mainmenu.ispaid)	{
				PlayerPrefs.SetInt("LevelOpen", 5);
			}
			levelOpen = PlayerPrefs.GetInt("LevelOpen");
			
		}

	void Start () {
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);

	}
	
	// Update is called once per frame
	void Update () {

		// Unpaid Android builds go back one scene index on the back key.
		if (Input.GetKeyUp (KeyCode.Escape)&& Application.platform == RuntimePlatform.Android && !mainmenu.ispaid) {
			Application.LoadLevel (Application.loadedLevel - 1);		
		}
		
			for (int i = 0; i < levelOpen; i++) {
				levels [i].GetComponent<BoxCollider> ().enabled = true;
				levels [i].GetComponent<SpriteRenderer> ().enabled = false;
			}
		
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check && Input.GetMouseButtonDown (0)) {
			audio.PlayOneShot (bsound);
			
				if (hit.collider != null && hit.collider.gameObject != backBtn && hit.collider.gameObject != left && hit.collider.gameObject != rite && hit.collider.gameObject != icon) {

				loading.SetActive(true);
				Application.LoadLevel(hit.collider.name);				
				}
			if (hit.collider.gameObject == backBtn) {
				Application.LoadLevel(Application.loadedLevel-1);
			}
			if (hit.collider.gameObject == icon) {
				Application.OpenURL(string.Empty+MiniADdIcon_script.miniicon_url);
			}
			if (hit.collider.gameObject == left) {
				secpart1.SetActive(false);
				LevelPanel.SetActive(true);
				
			}
			if (hit.collider.gameObject ==rite) {
				secpart1.SetActive(true);
				secpart1.animation.Play();
				LevelPanel.SetActive(false);
				
				
				// del hides LevelPanel again one second later.
				StartCoroutine("del");
				
			}
		}
		
	}
	IEnumerator del()
	{
		yield return new WaitForSeconds(1f);
		LevelPanel.SetActive(false);
	}
}
