using UnityEngine;

/// <summary>
/// Types the level's mission text into its TextMesh, one more character each frame while enabled.
/// Btn_Play sets isMissionTyping so that the next briefing types afresh.
/// </summary>
public class Missions : MonoBehaviour {

	public string missionText;
	public TextMesh text;
	public bool isMissionTyping;

	void Update () {
		if (isMissionTyping) {
			text.text = "";
			isMissionTyping = false;
		}
		if (text.text.Length < missionText.Length) {
			text.text += missionText [text.text.Length];
		}
	}
}
