using UnityEngine;
//function added for canvas mobile game
public class Mycanvasunitycarcontroller : MonoBehaviour 
{

	//Mycanvasunitycarcontroller.raceinput
	public static float raceinput;

	//Mycanvasunitycarcontroller.backbrakeinput
	public static float backbrakeinput;
	//Mycanvasunitycarcontroller.handbrakeinput
	public static float handbrakeinput;

	//inputs for gear up and gear down
	public static bool gearup;
	public static bool geardown;

	// Use this for initialization
	void Start () 
	{
		// Static, so shared by every instance; each Start resets all inputs to idle.
		raceinput=0f;
		backbrakeinput = 0f; 
		handbrakeinput = 0f;
		gearup = false;
		geardown = false;

	}


	// Update is called once per frame
	void Update () 
	{

	}

	//btn press
	public void setrace_btpress() 
	{
		raceinput = 1f;
		// Accelerate and reverse-brake clear each other, so the last one pressed wins; releasing
		// it leaves the other at 0.
		backbrakeinput = 0f;
		gearup = true;



	}
	//btn press
	public void setbackbrake_btpress() 
	{
		backbrakeinput = 1f;
		raceinput = 0f;
		geardown = true;
	}


	public void sethandbrake_btpress() 
	{
		handbrakeinput =1f;

	}

	//btn release
	public void setrace_btrealease() 
	{
		raceinput = 0f;
		gearup = false;
	}

	//btn release
	public void setbackbrake_btrelease() 
	{
		backbrakeinput  =  0f;
		geardown = false;
	}

	public void sethandbrake_btrelease() 
	{
		handbrakeinput = 0f;

	}
}
