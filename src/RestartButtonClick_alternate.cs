/*
 * Clicking loads scene 0 without touching NextButtonClick.bowlNo, so the shared bowl counter keeps
 * its value into the next scene. Each frame the button takes Keys4_android's sizes and sits in the
 * left column three slots down.
 */
using UnityEngine;
using System;

[Serializable]
public class RestartButtonClick_alternate : MonoBehaviour
{
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public float buttonWidth;
	public float buttonHeight;
	public float buttonLeftX;
	public float buttonGap;
	public bool mouseOver;
	
		public static int bowlNo = 1; 
	//On mouse click function
	public void OnMouseEnter() {
		mouseOver = true;
	}
	public void OnMouseExit () {
		mouseOver = false;
	}

	public void OnMouseDown() {
		Application.LoadLevel(0);
		mouseOver = true;
	}
	//Texture update function
	public void Update ()
{ 
		buttonWidth = Keys4_android.buttonWidth;
		buttonHeight = Keys4_android.buttonHeight;
		buttonGap = Keys4_android.buttonGap;
		buttonLeftX = Keys4_android.buttonLeftX;
		
		if (mouseOver == false) {
			guiTexture.texture = normalTex;
			// With buttonHeight 80 and buttonGap 8, the inset y is -264.
			guiTexture.pixelInset = new Rect(buttonLeftX,  (buttonHeight + buttonGap) * -3, buttonWidth, buttonHeight);
		}
		else {
			guiTexture.texture = hoverTex;
			guiTexture.pixelInset = new Rect(buttonLeftX,  (buttonHeight + buttonGap) * -3, buttonWidth, buttonHeight);
		}
}
}
