/*
 * Menu button that starts a match. Start saves a TotalFrames count of 1, and a click zeroes both
 * players' saved scores, sets the frame number to 1 and loads scene 1. Its layout comes from
 * menu_bowl statics every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class EnterButton3Click : MonoBehaviour
{
	public Texture2D normalTex = null;
	public Texture2D hoverTex = null;
	public float buttonWidth = 0f;
	public float buttonHeight = 0f;
	public float buttonMiddleX = 0f;
	public float buttonGap = 0f;
	public bool mouseOver = false;
	
	public virtual void OnMouseEnter()
	{
		mouseOver = true;
	}
	
	public virtual void OnMouseExit()
	{
		mouseOver = false;
	}
	
	public virtual void Start()
	{
		PlayerPrefs.SetInt("TotalFrames", 1);
	}
	
	public virtual void OnMouseDown()
	{
		mouseOver = true;
		PlayerPrefs.SetInt("P1Score", 0);
		PlayerPrefs.SetInt("P2Score", 0);
		PlayerPrefs.SetInt("FrameNumber", 1);
		Application.LoadLevel(1);
	}
	
	public virtual void Update()
	{
		buttonWidth = menu_bowl.buttonWidth;
		buttonHeight = menu_bowl.buttonHeight;
		buttonGap = menu_bowl.buttonGap;
		buttonMiddleX = menu_bowl.buttonMiddleX;
		if (!mouseOver)
		{
			guiTexture.texture = normalTex;
			// An x of minus half the width centres the button. With a height of 60 and a gap of
			// 20, y is -80 * 3 = -240.
			guiTexture.pixelInset = new Rect(0 - buttonWidth / 2, (buttonHeight + buttonGap) * -3, buttonWidth, buttonHeight);
		}
		else
		{
			guiTexture.texture = hoverTex;
			guiTexture.pixelInset = new Rect(0 - buttonWidth / 2, (buttonHeight + buttonGap) * -3, buttonWidth, buttonHeight);
		}
	}
	
	public virtual void Main()
	{
	}
}
