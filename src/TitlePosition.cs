/*
 * Each frame copies the title rectangle that menu_bowl computes from the screen size and applies
 * it, with normalTex, to this object's GUITexture.
 */
using UnityEngine;
using System;

[Serializable]
public class TitlePosition : MonoBehaviour
{
	public Texture2D normalTex;
	public float titleHeight;
	public float titleWidth;
	public float titleX;
	public float titleY;
	
	
	//Texture update function
	public void Update ()
{ 
		titleHeight = menu_bowl.titleHeight;
		titleWidth = menu_bowl.titleWidth;
		titleX = menu_bowl.titleX;
		titleY = menu_bowl.titleY;
		guiTexture.texture = normalTex;
		guiTexture.pixelInset = new Rect(titleX, titleY, titleWidth, titleHeight);
}
}
