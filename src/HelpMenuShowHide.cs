/*
 * Each frame sizes a panel inset from the screen edges by buttonGap, leaving room on the right for
 * the button column, and shows it only while HelpButtonClick.helpMenuShown is true.
 */
using UnityEngine;

public class HelpMenuShowHide : MonoBehaviour {
	
	public Texture2D normalTex;
	
	public float buttonWidth;
	public float buttonLeftX;
	public float buttonGap;

	public bool helpMenuShown;
	
	
	// Update is called once per frame
	void Update () {

		buttonWidth = Keys4_android.buttonWidth;
		buttonLeftX = Keys4_android.buttonLeftX;
		buttonGap = Keys4_android.buttonGap;
		
			guiTexture.texture = normalTex;
		
				
			// For example, screen width 800, button width 100 and gap 10 give a panel width of 800
			// - 100 - 40 = 660.
			guiTexture.pixelInset = new Rect (-Screen.width / 2 + buttonGap, -Screen.height / 2 + buttonGap, Screen.width - buttonWidth - buttonGap*4, Screen.height - buttonGap*2);			
		
		helpMenuShown = HelpButtonClick.helpMenuShown;
		
		if (helpMenuShown == true) {
			guiTexture.enabled = true;			
			guiTexture.transform.position = new Vector3(guiTexture.transform.position.x, guiTexture.transform.position.y, 4);
		} else
			guiTexture.enabled = false;

	}
}
