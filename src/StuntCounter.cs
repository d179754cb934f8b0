using UnityEngine;

public class StuntCounter : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{

	}


	/// <summary>
	/// Passing the checkpoint disables its trigger, so leaving it again does not advance the
	/// checkpoint count a second time.
	/// </summary>
	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.name == "Collider") {
			GetComponent<BoxCollider>().enabled=false;
			CheckpointController.currentcheckpoint++;
			GameObject.FindWithTag("MainCamera").GetComponent<CheckpointController>().updatecheckpoint();
		}
	}
			
}
