/*
 * Records player one's colour as 2, which menu_score maps to the yellow texture, and keeps the
 * button four widths left of menu_bowl.buttonMiddleX.
 */
using UnityEngine;
using System;

[Serializable]
public class Player1SelectYellow : MonoBehaviour
{
	public Texture2D normalTex;
	public float buttonWidth;
	public float buttonHeight;
	public float buttonMiddleX;
	
	//On mouse click function
	public void OnMouseDown() {
		PlayerPrefs.SetInt ("P1Colour",2);
	}
	
	//Texture update function
	public void Update()
{ 
		buttonWidth = Screen.width /14;
		buttonHeight = Screen.height /14;
		buttonMiddleX = menu_bowl.buttonMiddleX;
			
		// Y is five rows of Screen.height / 14 below centre, for example -250 at height 700.
		guiTexture.pixelInset = new Rect((buttonMiddleX) - buttonWidth*4,  buttonHeight * -5, buttonWidth, buttonWidth);
}
}
