using UnityEngine;

public class shift : MonoBehaviour
{ 
public GameObject Body;
public Material[] materials;
	// Use this for initialization
	void Start ()
	{
		// The body renderer must have at least 11 materials, or the copy loop goes out of range.
		materials = new Material[11];
		for(int i=0;i<materials.Length;i++){
			materials[i] = Body.renderer.materials[i];
		}

		// Material slot 4 is painted blue or red according to the selection flag.
		if (!excavatorselectionscript.selection) {
			Body.renderer.materials [4].color = Color.blue;
		} else if (excavatorselectionscript.selection) {
			Body.renderer.materials [4].color = Color.red;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
