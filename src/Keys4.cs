using UnityEngine;

/// <summary>
/// Same as Keys3 but drives Bowls4.
/// </summary>
public class Keys4 : MonoBehaviour {

	public static int bowlNo;
	public GameObject bowl1;
	public GameObject bowl2;
	public GameObject bowl3;
	public GameObject bowl4;
	public GameObject bowl5;
	public GameObject bowl6;
	public GameObject bowl7;
	public GameObject bowl8;

	/// <summary>
	/// The ring is hidden by zero alpha rather than disabling, so its alpha also stands as the
	/// shown or hidden state.
	/// </summary>
	public GameObject kittymeasure;


	// Use this for initialization
	void Start () {
		// Disable all Bowls.js scripts when this script starts:

		((Bowls4)bowl1.GetComponent(typeof(Bowls4))).enabled = false;		
		((Bowls4)bowl2.GetComponent(typeof(Bowls4))).enabled = false;
		((Bowls4)bowl3.GetComponent(typeof(Bowls4))).enabled = false;	
		((Bowls4)bowl4.GetComponent(typeof(Bowls4))).enabled = false;
		((Bowls4)bowl5.GetComponent(typeof(Bowls4))).enabled = false;
		((Bowls4)bowl6.GetComponent(typeof(Bowls4))).enabled = false;
		((Bowls4)bowl7.GetComponent(typeof(Bowls4))).enabled = false;
		((Bowls4)bowl8.GetComponent(typeof(Bowls4))).enabled = false;

		// Disable gravity on all bowls:

		bowl1.rigidbody.useGravity = false;
		// Every bowl starts with gravity off, leaving release to its Bowls4 script.
		bowl2.rigidbody.useGravity = false;
		bowl3.rigidbody.useGravity = false;
		bowl4.rigidbody.useGravity = false;
		bowl5.rigidbody.useGravity = false;
		bowl6.rigidbody.useGravity = false;
		bowl7.rigidbody.useGravity = false;
		bowl8.rigidbody.useGravity = false;

		// Set the current bowl to the first:

		bowlNo = 1;

		// Make measure invisible by setting alpha to zero:

		Color hiddenColor = kittymeasure.renderer.material.color;
		// Alpha 0 is the hidden state that the m key tests for.
		hiddenColor.a = 0;
		kittymeasure.renderer.material.color = hiddenColor;
	}

	// Update is called once per frame
	void Update () {

		// r to reload the Scene:

		if(Input.GetKey("r")) Application.LoadLevel(0);
		
		// esc to quit:

		if (Input.GetKey(KeyCode.Escape)) Application.Quit();

		// n to change to next bowl:

		if (Input.GetKeyDown("n")) bowlNo++;

		// m to show measures when aiming:

		if(Input.GetKeyDown("m"))
			if(kittymeasure.renderer.material.color.a == 0) {
				
				Color shownColor = kittymeasure.renderer.material.color;
				// Alpha 0.2 is both the shown look and the exact value tested below to allow
				// resizing; change both together.
				shownColor.a = .2f;
				kittymeasure.renderer.material.color = shownColor;
				
				Vector3 measurePosition = kittymeasure.transform.position;
				// Centres the ring on this object in the horizontal plane and keeps its own
				// height.
				measurePosition.x = transform.position.x;
				measurePosition.z = transform.position.z;
				kittymeasure.transform.position = measurePosition;
				
			} else {
				Color hiddenColor = kittymeasure.renderer.material.color;
				hiddenColor.a = 0;
				kittymeasure.renderer.material.color = hiddenColor;
			}
		
		// adjust width of measure using screen position of mouse:
		
		if(kittymeasure.renderer.material.color.a == .2f) {
			// Maps mouse x from 0 at the left edge to 30 at the right, so a quarter of the way
			// across gives 7.5.
			float z = Input.mousePosition.x / Screen.width * 30;
			Vector3 measureScale = kittymeasure.transform.localScale;
			measureScale.z = z;
			
			float x = z;
			// X matches Z so the ring stays round.
			measureScale.x = x;
			kittymeasure.transform.localScale = measureScale;
		}

		// Enables without disabling, so earlier bowls keep their scripts on; past 8 nothing new is
		// enabled.
		if (bowlNo == 1) ((Bowls4)bowl1.GetComponent(typeof(Bowls4))).enabled = true;
		if (bowlNo == 2) ((Bowls4)bowl2.GetComponent(typeof(Bowls4))).enabled = true;		
		if (bowlNo == 3) ((Bowls4)bowl3.GetComponent(typeof(Bowls4))).enabled = true;
		if (bowlNo == 4) ((Bowls4)bowl4.GetComponent(typeof(Bowls4))).enabled = true;
		if (bowlNo == 5) ((Bowls4)bowl5.GetComponent(typeof(Bowls4))).enabled = true;
		if (bowlNo == 6) ((Bowls4)bowl6.GetComponent(typeof(Bowls4))).enabled = true;
		if (bowlNo == 7) ((Bowls4)bowl7.GetComponent(typeof(Bowls4))).enabled = true;
		if (bowlNo == 8) ((Bowls4)bowl8.GetComponent(typeof(Bowls4))).enabled = true;
	}
}
