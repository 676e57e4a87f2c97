/*
 * Makes a screen texture draggable as an aiming crosshair and publishes its position in static
 * fields that other scripts, such as Bowls4_android, read each frame. Mouse down records the grab
 * offset, Update moves the texture while it is dragged, and mouse up ends the drag.
 */
using System;
using UnityEngine;

[Serializable]
public class DragTarget : MonoBehaviour
{
	public Texture2D normalTex = null;
	public bool dragStart = false;
	public double dragStartX = 0f;
	public double dragStartY = 0f;
	public double dragEndX = 0f;
	public double dragEndY = 0f;
	public bool draggedBefore = false;
	[NonSerialized]
	public static double crosshairX = 0f;
	[NonSerialized]
	public static double crosshairY = 100;
	
	public virtual void OnMouseExit()
	{
		guiTexture.texture = normalTex;
	}
	
	public virtual void OnMouseDown()
	{
		dragStartX = Input.mousePosition.x - guiTexture.pixelInset.x;
		dragStartY = Input.mousePosition.y - guiTexture.pixelInset.y;
		dragStart = true;
	}
	
	public virtual void OnMouseUp()
	{
		draggedBefore = true;
		dragStart = false;
	}
	
	public virtual void Start()
	{
		guiTexture.pixelInset = new Rect(0 - Screen.width / 12, 67, Screen.width / 6, Screen.width / 6);
	}
	
	public virtual void Update()
	{
		if (dragStart)
		{
			guiTexture.pixelInset = new Rect((float)(Input.mousePosition.x - dragStartX), (float)(Input.mousePosition.y - dragStartY), Screen.width / 6, Screen.width / 6);
			crosshairX = Input.mousePosition.x - dragStartX;
			// Y is raised by a sixth of the screen height (integer division). On a 600-pixel-high
			// screen with the starting inset y of 67, the published value is 67 + 100 = 167.
			crosshairY = Input.mousePosition.y - dragStartY + Screen.height / 6;
		}
		else
		{
			crosshairX = guiTexture.pixelInset.x;
			crosshairY = guiTexture.pixelInset.y + Screen.height / 6;
		}
	}
	
	public virtual void Main()
	{
	}
}
