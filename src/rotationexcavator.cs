using UnityEngine;

public class rotationexcavator : MonoBehaviour {
public Texture trexdifuse1;
public Texture SecondDiffuseTexture;
		// Use this for initialization
		void Start () {
		}

void Changemat(){

	
}
		
		// Update is called once per frame
		void Update () {
				// 18 degrees a second is one full turn every 20 seconds.
				transform.Rotate(0f, 18.0f * Time.deltaTime, 0f);

		}
	}
