/*
 * Advances the shared bowl counter when clicked. It only advances while fewer than eight bowls are
 * used and the current bowl, found by name as "bowl" plus the counter, has passed z 975. Each
 * advance shows the crosshair and enables cam1. Every frame the button is laid out from
 * Keys4_android's sizes, and it shows the disabled texture once the counter reaches 8.
 */
using UnityEngine;
using System;

[Serializable]
public class NextButtonClick : MonoBehaviour
{
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public Texture2D disabledTex;
	public GameObject crosshair;
	public float buttonWidth;
	public float buttonHeight;
	public float buttonLeftX;
	public float buttonGap;
	public bool mouseOver;
	/// <summary>
	/// Static, so other components read and reset the same count, and it keeps its value across
	/// scene loads; it starts at 1.
	/// </summary>
	public static int bowlNo = 1; 
	
	//On mouse click function
	public void OnMouseEnter () {
		mouseOver = true;
	}
	public void OnMouseExit () {
		mouseOver = false;
	}
	public void OnMouseDown () {
		mouseOver = true;
		if (bowlNo < 8) {
			if (GameObject.Find ("bowl"+bowlNo).transform.position.z > 975) {
				bowlNo += 1;
				crosshair.guiTexture.active = true;
				crosshair.guiTexture.pixelInset = new Rect (0-(Screen.width / 12), 67, Screen.width / 6, Screen.width / 6);
				GameObject.Find("cam1").camera.enabled = true;
			}
		}
	}
	
	//Texture update function
	public void Update ()
{ 
		buttonWidth = Keys4_android.buttonWidth;
		buttonHeight = Keys4_android.buttonHeight;
		buttonLeftX = Keys4_android.buttonLeftX;
		buttonGap = Keys4_android.buttonGap;
		if (bowlNo < 8) {
			if (mouseOver == false) {
				guiTexture.texture = normalTex;
				guiTexture.pixelInset = new Rect (buttonLeftX, (buttonHeight + buttonGap) * -1, buttonWidth, buttonHeight);
			}
			else {
				guiTexture.texture = hoverTex;
				guiTexture.pixelInset = new Rect (buttonLeftX, (buttonHeight + buttonGap) * -1, buttonWidth, buttonHeight);
			}
		}
		else {
			guiTexture.texture = disabledTex;
			guiTexture.pixelInset = new Rect (buttonLeftX, (buttonHeight + buttonGap) * -1, buttonWidth, buttonHeight);
		}
}
}
