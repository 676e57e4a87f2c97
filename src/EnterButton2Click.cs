/*
 * Menu button that moves on to scene 3 only once the two players' saved colours differ. Every
 * frame it takes its size and spacing from menu_bowl statics and sits centred, three slots below
 * its anchor.
 */
using System;
using UnityEngine;

[Serializable]
public class EnterButton2Click : MonoBehaviour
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
	
	public virtual void OnMouseDown()
	{
		mouseOver = true;
		// EnterButtonClick saves both colours as 1, so this click does nothing until something
		// changes one of them.
		if (PlayerPrefs.GetInt("P1Colour") == PlayerPrefs.GetInt("P2Colour"))
		{
			return;
		}
		Application.LoadLevel(3);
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
