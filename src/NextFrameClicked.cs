/*
 * Ends a frame of play. The button stays hidden until the eighth bowl has come to rest beyond z
 * 971. A click then adds countNumber to the score of the player named by countColour, resets the
 * shared bowl counter and moves on. Scores, the frame counter and the frame limit live in
 * PlayerPrefs, so they carry across scene loads.
 */
using UnityEngine;
using System;

[Serializable]
public class NextFrameClicked : MonoBehaviour
{
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public GameObject bowl1;
	public GameObject bowl2;
	public GameObject bowl3;
	public GameObject bowl4;
	public GameObject bowl5;
	public GameObject bowl6;
	public GameObject bowl7;
	public GameObject bowl8;
	public GameObject crosshair;
	public string countColour;
	public int countNumber;
	public int bowlNo;
	public int finalCount;
	public static int frameNumber;
	public int totalFrames;
	public bool bowlsEnd;
	public float buttonWidth;
	public float buttonHeight;
	
	public float buttonMiddleX;
	public float buttonGap;
	public bool mouseOver;
	
	
	//On mouse click function
	public void OnMouseEnter () {
		mouseOver = true;
	}
	public void OnMouseExit () {
		mouseOver = false;
	}
	public void OnMouseDown () {
		mouseOver = true;
		NextButtonClick.bowlNo = 1;
		if (countColour == "Player1Colour") {
			finalCount = PlayerPrefs.GetInt("P1Score") + countNumber;
			PlayerPrefs.SetInt("P1Score", finalCount);
			// FirstBowl records which player, 1 or 2, took this frame's count.
			PlayerPrefs.SetInt("FirstBowl", 1);
		} else {
			finalCount = PlayerPrefs.GetInt("P2Score") + countNumber;
			PlayerPrefs.SetInt("P2Score", finalCount);
			PlayerPrefs.SetInt("FirstBowl", 2);
		}
		totalFrames = PlayerPrefs.GetInt("TotalFrames");
		frameNumber = PlayerPrefs.GetInt("FrameNumber");
		// With TotalFrames 3, a click at FrameNumber 2 stores 3 and reloads scene 1; the next
		// click finds 3 equal to 3 and loads scene 4.
		if (frameNumber == totalFrames) {
			Application.LoadLevel (4);
		} else {
			frameNumber ++;
			PlayerPrefs.SetInt("FrameNumber",frameNumber );
			Application.LoadLevel (1);
		}
		
	}
	
	//Texture update function
	public void Update ()
{ 
		countColour = Keys4_android.countColour;
		countNumber = Keys4_android.countNumber;
		bowlNo = NextButtonClick.bowlNo;
		if (bowlNo == 8) {
			if (bowl8.transform.rigidbody.velocity.magnitude < 0.001f) {
				if (bowl8.transform.position.z > 971) {
					// Once set, nothing in this component clears it, so the button stays shown for
					// the rest of the scene.
					bowlsEnd = true;
				}
			}
		}
		
		if (bowlsEnd) {
			guiTexture.enabled = true;
		} else {
			guiTexture.enabled = false;
		}
		buttonWidth = Keys4_android.buttonWidth;
		buttonHeight = Keys4_android.buttonHeight;
		buttonGap = Keys4_android.buttonGap;
		buttonMiddleX = Keys4_android.buttonMiddleX;
		if (mouseOver == false) {
			guiTexture.texture = normalTex;
			guiTexture.pixelInset = new Rect(buttonMiddleX, (buttonHeight + buttonGap) * -3, buttonWidth, buttonHeight);
		}
			else {
			guiTexture.texture = hoverTex;
			guiTexture.pixelInset = new Rect(buttonMiddleX, (buttonHeight + buttonGap) * -3, buttonWidth, buttonHeight);
			}
}
}
