/*
 * Records player two's colour as 1, which menu_score maps to the green texture, and keeps the
 * button four widths right of menu_bowl.buttonMiddleX.
 */
using UnityEngine;
using System;

[Serializable]
public class Player2SelectGreen : MonoBehaviour
{
	public Texture2D normalTex;
	public float buttonWidth;
	public float buttonHeight;
	public float buttonMiddleX;
	
	//On mouse click function
	public void OnMouseDown() {
		PlayerPrefs.SetInt ("P2Colour",1);
	}
	
	//Texture update function
	public void Update()
{ 
		// Integer division here: a width of 1000 gives a side of 71, not 71.4.
		buttonWidth = Screen.width /14;
		buttonHeight = Screen.height /14;
		buttonMiddleX = menu_bowl.buttonMiddleX;
			
		guiTexture.pixelInset = new Rect((buttonMiddleX) + buttonWidth*4,  buttonHeight * -5, buttonWidth, buttonWidth);
}
}
