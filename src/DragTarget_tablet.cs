/*
 * Works the same as the DragTarget crosshair, but with a fixed 140-pixel square and no Start, so
 * its initial inset comes from the scene. Its static crosshairX and crosshairY are separate from
 * DragTarget's.
 */
using System;
using UnityEngine;

[Serializable]
public class DragTarget_tablet : MonoBehaviour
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
	
	public virtual void Update()
	{
		if (dragStart)
		{
			guiTexture.pixelInset = new Rect((float)(Input.mousePosition.x - dragStartX), (float)(Input.mousePosition.y - dragStartY), 140, 140);
			crosshairX = Input.mousePosition.x - dragStartX;
			// Adding 70, half the square's side, publishes the crosshair's vertical centre rather
			// than its bottom edge.
			crosshairY = Input.mousePosition.y - dragStartY + 70;
		}
		else
		{
			crosshairX = guiTexture.pixelInset.x;
			crosshairY = guiTexture.pixelInset.y + 70;
		}
	}
	
	public virtual void Main()
	{
	}
}
