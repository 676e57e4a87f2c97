using UnityEngine;

/// <summary>
/// Same as Keys but with four bowls and Bowls2.
/// </summary>
public class Keys2 : MonoBehaviour {

	public static int bowlNo;
	public GameObject bowl1;
	public GameObject bowl2;
	public GameObject bowl3;
	public GameObject bowl4;

	// Use this for initialization
	void Start () {
		// Disable all Bowls.js scripts when this script starts:

		((Bowls2)bowl1.GetComponent(typeof(Bowls2))).enabled = false;		
		((Bowls2)bowl2.GetComponent(typeof(Bowls2))).enabled = false;
		((Bowls2)bowl3.GetComponent(typeof(Bowls2))).enabled = false;	
		((Bowls2)bowl4.GetComponent(typeof(Bowls2))).enabled = false;

		// Disable gravity on all bowls:

		bowl1.rigidbody.useGravity = false;
		bowl2.rigidbody.useGravity = false;
		bowl3.rigidbody.useGravity = false;
		bowl4.rigidbody.useGravity = false;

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
		// Enables without disabling, so every bowl already reached keeps its script on; past 4
		// nothing changes.
		if (bowlNo == 1) ((Bowls2)bowl1.GetComponent(typeof(Bowls2))).enabled = true;
		if (bowlNo == 2) ((Bowls2)bowl2.GetComponent(typeof(Bowls2))).enabled = true;		
		if (bowlNo == 3) ((Bowls2)bowl3.GetComponent(typeof(Bowls2))).enabled = true;
		if (bowlNo == 4) ((Bowls2)bowl4.GetComponent(typeof(Bowls2))).enabled = true;
	}
}
