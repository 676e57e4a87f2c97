/*
 * On-screen button that cycles the view through cam1, cam2 and cam3 on each click, hiding the drag
 * crosshair on cam2 and cam3. Every frame it copies the button size and spacing from Keys4_android
 * statics and draws itself two slots down, using the normal or hover texture. The bowl it checks
 * comes from NextButtonClick's static bowlNo, read on each click.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraButtonClick : MonoBehaviour
{
	public Texture2D normalTex = null;
	public Texture2D hoverTex = null;
	public float buttonWidth = 0f;
	public float buttonHeight = 0f;
	public float buttonLeftX = 0f;
	public float buttonGap = 0f;
	public bool mouseOver = false;
	public GameObject crosshair = null;
	public int bowlNo = 0;
	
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
		bowlNo = NextButtonClick.bowlNo;
		mouseOver = true;
		if (GameObject.Find("cam1").camera.enabled)
		{
			GameObject.Find("cam1").camera.enabled = false;
			GameObject.Find("cam2").camera.enabled = true;
			GameObject.Find("cam3").camera.enabled = false;
			crosshair.guiTexture.active = false;
		}
		else
		{
			if (GameObject.Find("cam2").camera.enabled)
			{
				GameObject.Find("cam1").camera.enabled = false;
				GameObject.Find("cam2").camera.enabled = false;
				GameObject.Find("cam3").camera.enabled = true;
				crosshair.guiTexture.active = false;
			}
			else
			{
				// If none of the three cameras is enabled, the click changes nothing.
				if (GameObject.Find("cam3").camera.enabled)
				{
					GameObject.Find("cam1").camera.enabled = true;
					GameObject.Find("cam2").camera.enabled = false;
					GameObject.Find("cam3").camera.enabled = false;
					// The crosshair comes back only while the current bowl, found by the name bowl
					// plus its number, sits at a z below 975. The Bowls scripts start bowls at z
					// 970.
					if (GameObject.Find("bowl" + bowlNo).transform.position.z < 975)
					{
						crosshair.guiTexture.active = true;
						crosshair.guiTexture.pixelInset = new Rect(0 - Screen.width / 12, 67, Screen.width / 6, Screen.width / 6);
					}
				}
			}
		}
	}
	
	public virtual void Update()
	{
		buttonWidth = Keys4_android.buttonWidth;
		buttonHeight = Keys4_android.buttonHeight;
		buttonGap = Keys4_android.buttonGap;
		buttonLeftX = Keys4_android.buttonLeftX;
		if (!mouseOver)
		{
			guiTexture.texture = normalTex;
			guiTexture.pixelInset = new Rect(buttonLeftX, (buttonHeight + buttonGap) * -2, buttonWidth, buttonHeight);
		}
		else
		{
			guiTexture.texture = hoverTex;
			guiTexture.pixelInset = new Rect(buttonLeftX, (buttonHeight + buttonGap) * -2, buttonWidth, buttonHeight);
		}
	}
	
	public virtual void Main()
	{
	}
}
