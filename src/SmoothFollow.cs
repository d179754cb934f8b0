using UnityEngine;

/// <summary>
/// Chase camera. LateUpdate places it distance behind the target's heading plus X, and damps its
/// height toward the target height plus height.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	
	public Transform target;

	public Transform[] targets;

	public Transform[] targetss;
	
	public GameObject[] carBodyParts;

    public GameObject dashboard;

	private bool switchLight;

	public GameObject headLights;

	public bool cameraSwitch;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	/// <summary>
	/// Larger damping catches up faster. Damping times deltaTime at 1 or more snaps straight to the
	/// goal.
	/// </summary>
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	/// <summary>
	/// X is a yaw offset in degrees added to the target's heading.
	/// </summary>
	public float X;
	public float Y;

	void Start()
	{
        cameraSwitch = false;
		switchLight = true;

	}
	void Update()
	{
        if (!dashboard)
        {
        }



	}
    public void SetTar_dash1()
    {
        target = targets[0];
        distance = 10.0f;
        height = 5.0f;
    }
    public void SetTar_dash2()
    {
        target = targets[1];
        distance = 10.0f;
        height = 5.0f;
    }
	
		/// <summary>
		/// switchLight starts true, so the first call turns the headlights off.
		/// </summary>
		public void LightSwitch(){
	
			switchLight = !switchLight;
			if (switchLight) {
			headLights.SetActive(true);
			}
				else {
				headLights.SetActive(false);}
	
		}

    
		/// <summary>
		/// Switching on moves the camera to targets[0], but LateUpdate overrides that position
		/// every frame while a target is set. Switching off retargets targets[1].
		/// </summary>
		public void SwitchCamera() {
        
            Debug.Log("Camera sWITCH");
                cameraSwitch = !cameraSwitch;
                if (cameraSwitch)
                    transform.position = targets[0].position;
                else
                    target = targets[1];
     }
	
	//right
		public void SetTar1()
		{
			// The SetTar methods read targetss[0] to [6], so the array needs seven entries.
			target = targetss[0];
         // Snaps the camera onto the target first, so this view jumps instead of gliding.
         transform.position = target.position;
		Debug.Log ("Right1");
		distance = 10.0f;
		height = 5.0f;
		rotationDamping = 3;																				
		}
	//left
		public void SetTar2()
		{
			target = targetss[1];
		Debug.Log ("Left2");
		distance = 5.0f;
		height = 2.0f;
		rotationDamping = 3;																				
		}
	//TopLeft
		public void SetTar3()
		{
			target = targetss[2];
		Debug.Log ("Top left3");
		distance = 5.0f;
		height = 2.0f;
		rotationDamping = 3;																				
		}
	
//Back Top
		public void SetTar4()
		{
			target = targetss[3];
		Debug.Log ("Back top4");
		// A distance of 0 puts the camera straight above the target, looking down.
		distance = 0.0f;
		height = 5.0f;
		rotationDamping = 3;																				
		}
	
	//Back Front
		public void SetTar5()
		{
			target = targetss[4];
		Debug.Log ("Front back5");
		distance = 5.0f;
		height = 2.0f;
		rotationDamping = 3;																				
		}
	//Front Right
		public void SetTar6()
		{
			target = targetss[5];
		Debug.Log ("Right front6");
		distance = 10.0f;
		height = 5.0f;
		rotationDamping = 3;																				
		}
	
		//Back/Right
		public void SetTar7()
		{
			target = targetss[6];
		Debug.Log ("Right7");
		distance = 10.0f;
		height = 5.0f;
		rotationDamping = 3;																				
		}
		
	
	void LateUpdate()
	{
		// Early out if we don't have a target
		if (!target) return;
		
		// Heading to trail, in degrees; X = 90 puts the camera at the target's side.
		float wantedRotationAngle = target.eulerAngles.y+X;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// With distance 10 and a yaw of 0, the camera sits 10 units behind the target on -z. At
		// heightDamping 2 and 60 fps, height closes about 3% of the gap each frame.
		transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
			
		
		// Always look at the target
		transform.LookAt (target);
	}

  
}
