/*
 * Each frame copies the screen size from Keys4_android and shows the frame number and both
 * players' scores from PlayerPrefs as three text lines, offset using that size.
 */
using UnityEngine;

public class GUIscript : MonoBehaviour {

	public string readoutText;
	public int frameNumber;
	public float screenWidth;
	public float screenHeight;
	public float lollipopY;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		screenWidth = Keys4_android.screenWidth;
		screenHeight = Keys4_android.screenHeight;
		lollipopY = Keys4_android.lollipopY;
		
		// GetInt returns 0 for a key that has not been saved yet.
		frameNumber = PlayerPrefs.GetInt("FrameNumber");
		readoutText = "End " + frameNumber + "\n" 
			+ "P1 " + PlayerPrefs.GetInt("P1Score") + "\n"
			+ "P2 " + PlayerPrefs.GetInt("P2Score");
		guiText.text = readoutText;
		guiText.pixelOffset = new Vector2 (screenWidth / 2 - 90, screenHeight / 2 - 20);
	}
}
