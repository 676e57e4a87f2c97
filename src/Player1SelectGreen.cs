/*
 * Records player one's colour as 1, which menu_score maps to the green texture, and keeps the
 * button five widths left of menu_bowl.buttonMiddleX.
 */
using UnityEngine;
using System;

[Serializable]
public class Player1SelectGreen : MonoBehaviour
{
	public Texture2D normalTex;
	public float buttonWidth;
	public float buttonHeight;
	public float buttonMiddleX;
	
	//On mouse click function
	public void OnMouseDown() {
		PlayerPrefs.SetInt ("P1Colour",1);
	}
	
	//Texture update function
	public void Update()
{ 
		buttonWidth = Screen.width /14;
		buttonHeight = Screen.height /14;
		buttonMiddleX = menu_bowl.buttonMiddleX;
			
		// Both sides use buttonWidth, so the button is square whatever the screen height.
		guiTexture.pixelInset = new Rect((buttonMiddleX) - buttonWidth*5,  buttonHeight * -5, buttonWidth, buttonWidth);
}
}
