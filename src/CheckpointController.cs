using UnityEngine;

/// <summary>
/// Keeps the arrow pointed at the checkpoint now due. StuntCounter counts currentcheckpoint up.
/// </summary>
public class CheckpointController : MonoBehaviour {

	public static int currentcheckpoint;
	public GameObject[] checkpoints;
	public TargetPod arrow;

	void Start () {
		currentcheckpoint = 0;
		updatecheckpoint ();
	}

	/// <summary>
	/// Once all checkpoints are passed the arrow keeps its last target.
	/// </summary>
	public void updatecheckpoint () {
		if (currentcheckpoint < checkpoints.Length) {
			arrow.setarowtarget (checkpoints [currentcheckpoint]);
		}
	}
}
