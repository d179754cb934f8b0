/*
 * Tests whether the mouse ray hits a given button. The static HitChecker overloads forward to the
 * instance that Start stores in mybutton, so Start must have run first. Basichit casts from
 * Camera.main or the passed camera and returns true only when the first collider hit belongs to
 * that button's game object.
 */
using UnityEngine;

public class Mybutton : MonoBehaviour {
	
	RaycastHit hit;
	Ray ray;
	public static Mybutton mybutton;
	// Use this for initialization
	void Start () {
		
		mybutton = new Mybutton ();
	}
	
	public static bool HitChecker (GameObject button)
	{
		return mybutton.Basichit (button);
	}
	
    public static bool HitChecker (GameObject button, Camera hcamera)
    {
        
        return mybutton.Basichit (button,hcamera);
    }

    
	public bool Basichit(GameObject button)
	{
		
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit)) {
			
			if (hit.collider.gameObject == button) {
				
				return true;
			} else {
				return false;
			}
		} else
			return false;
		
	}

	
	
	
	
	
	
	public bool Basichit(GameObject button,Camera camera){
		
		ray =camera.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit)) {
			
			if (hit.collider.gameObject == button) {
				
				return true;
			} else {
				return false;
			}
		} else
			return false;
		
	}
	
}
