using UnityEngine;

public class TargetPod1 : MonoBehaviour {
public GameObject arrowTarget;
void Start(){
		
		}

// Update is called once per frame
	void Update () {
	// Same as TargetPod, but the target can only be set in the inspector.
	transform.LookAt (arrowTarget.transform);
	
	}
}
