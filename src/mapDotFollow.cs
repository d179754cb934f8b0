using UnityEngine;

/// <summary>
/// Minimap marker that follows the target on X and Z while keeping its own height.
/// </summary>
public class mapDotFollow : MonoBehaviour {
    public Transform target;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.position = new Vector3(target.position.x, transform.position.y, target.position.z);
        transform.rotation = target.rotation;
    }
}
