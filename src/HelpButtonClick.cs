/*
 * Draws a button that uses hoverTex while the pointer is over it and toggles the static
 * helpMenuShown flag on each click; HelpMenuShowHide reads that flag every frame to show or hide
 * its panel.
 */
using UnityEngine;

public class HelpButtonClick : MonoBehaviour {

	public Texture2D normalTex;
	public Texture2D hoverTex;	

	public float buttonWidth;
	public float buttonHeight;
	public float buttonLeftX;
	public float buttonGap;

	public bool mouseOver = false;

	/// <summary>
	/// Static, so all instances share one flag, and each Start resets it to false.
	/// </summary>
	public static bool helpMenuShown;

	// Use this for initialization
	void Start () {
		helpMenuShown = false;		
	} 

	void OnMouseEnter() {
		mouseOver = true;		
	}

	void OnMouseExit() {
		mouseOver = false;
	}

	void OnMouseDown () {			
		// Setting mouseOver on click shows the hover texture even if no enter event came first.
		mouseOver = true;		
		if(helpMenuShown == true)
			helpMenuShown = false;
		else 
			helpMenuShown = true;			
	}

	// Update is called once per frame
	void Update () {		

		buttonWidth = Keys4_android.buttonWidth;
		buttonHeight = Keys4_android.buttonHeight;
		buttonLeftX = Keys4_android.buttonLeftX;
		buttonGap = Keys4_android.buttonGap;
		
		if (mouseOver == false) {
			guiTexture.texture = normalTex; 
			guiTexture.pixelInset = new Rect (Screen.width / 2 - buttonWidth - buttonGap * 2, (buttonHeight + buttonGap) * -3, buttonWidth, buttonHeight);
		
		} else {
			guiTexture.texture = hoverTex; 		
			guiTexture.pixelInset = new Rect (Screen.width / 2 - buttonWidth - buttonGap * 2, (buttonHeight + buttonGap) * -3, buttonWidth, buttonHeight);

		}			
	}

}
