using UnityEngine;

/// <summary>
/// Bowl control for a three-bowl scene; bowlNo selects which bowl's Bowls1 script is enabled.
/// </summary>
public class Keys : MonoBehaviour {

	public static int bowlNo;
	public GameObject bowl1;
	public GameObject bowl2;
	public GameObject bowl3;

	// Use this for initialization
	void Start () {
		// Disable all Bowls.js scripts when this script starts:

		((Bowls1)bowl1.GetComponent(typeof(Bowls1))).enabled = false;		
		((Bowls1)bowl2.GetComponent(typeof(Bowls1))).enabled = false;
		((Bowls1)bowl3.GetComponent(typeof(Bowls1))).enabled = false;	

		// Disable gravity on all bowls:

		bowl1.rigidbody.useGravity = false;
		// Bowls stay still until their Bowls1 script takes over.
		bowl2.rigidbody.useGravity = false;
		bowl3.rigidbody.useGravity = false;

		// Set the current bowl to the first:

		bowlNo = 1;
	}

	// Update is called once per frame
	void Update () {

		// r to reload the Scene:

		if(Input.GetKey("r")) Application.LoadLevel(0);
		
		// esc to quit:

		if (Input.GetKey(KeyCode.Escape)) Application.Quit();

		// n to change to next bowl:

		if (Input.GetKeyDown("n")) bowlNo++;					
		// Only enables, never disables, so earlier bowls stay enabled after n is pressed; past 3
		// no new bowl is enabled.
		if (bowlNo == 1) ((Bowls1)bowl1.GetComponent(typeof(Bowls1))).enabled = true;
		if (bowlNo == 2) ((Bowls1)bowl2.GetComponent(typeof(Bowls1))).enabled = true;		
		if (bowlNo == 3) ((Bowls1)bowl3.GetComponent(typeof(Bowls1))).enabled = true;
	
	}
}
