using UnityEngine;

/// <summary>
/// Level timer on the main camera, beside GameDialogs. Btn_Play enables it; while the game is not
/// paused it counts levelTime down, and at zero it opens the times-up dialog.
/// </summary>
public class TimeController : MonoBehaviour {

	public static bool isGamePaused;
	/// <summary>
	/// The level's time limit in seconds, set per level.
	/// </summary>
	public float levelTime = 60f;

	void Update () {
		if (isGamePaused) {
			return;
		}
		levelTime -= Time.deltaTime;
		if (levelTime <= 0) {
			levelTime = 0;
			GetComponent<GameDialogs> ().Dia_TimesUp ();
		}
	}
}
