/*
 * Turns this object every frame to face arrowTarget, which setarowtarget replaces.
 */
using UnityEngine;

public class TargetPod : MonoBehaviour {
public GameObject arrowTarget;

	void Start(){

		
	}
	void Update () {
		transform.LookAt (arrowTarget.transform);

}
public void setarowtarget(GameObject setarrow){

	arrowTarget = setarrow;

}
}
