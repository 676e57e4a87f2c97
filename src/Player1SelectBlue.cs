/*
 * Records player one's colour as 3, which menu_score maps to the blue texture, and keeps the
 * button three widths left of menu_bowl.buttonMiddleX.
 */
using UnityEngine;
using System;

[Serializable]
public class Player1SelectBlue : MonoBehaviour
{
	public Texture2D normalTex;
	public float buttonWidth;
	public float buttonHeight;
	public float buttonMiddleX;
	
	//On mouse click function
	public void OnMouseDown() {
		PlayerPrefs.SetInt ("P1Colour",3);
	}
	
	//Texture update function
	public void Update()
{ 
		// Integer division happens before the float assignment: 1000 / 14 gives 71.
		buttonWidth = Screen.width /14;
		buttonHeight = Screen.height /14;
		buttonMiddleX = menu_bowl.buttonMiddleX;
			
		guiTexture.pixelInset = new Rect((buttonMiddleX) - buttonWidth*3,  buttonHeight * -5, buttonWidth, buttonWidth);
}
}
