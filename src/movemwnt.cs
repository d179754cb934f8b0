/*
 * Each frame, moves toward Target at 0.9 units per second. LookAt then replaces the copied
 * rotation.
 */
using UnityEngine;

public class movemwnt : MonoBehaviour
{
	public Transform Target;
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.position = Vector3.MoveTowards (transform.position, Target.position, 0.9f * Time.deltaTime);

		transform.rotation = Target.rotation;

		transform.LookAt(Target);
	}
}
