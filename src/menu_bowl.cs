/*
 * Starts its rigidbody moving with a push along local right and a spin impulse about local
 * forward. Each frame it recomputes, from the screen size, the static layout sizes that the title
 * and colour buttons read.
 */
using UnityEngine;
using System;

[Serializable]
public class menu_bowl : MonoBehaviour
{
	public static float lollipopWidth;
	public static float lollipopHeight;
	public static float lollipopY;
	public static float buttonWidth;
	public static float buttonHeight;
	public static float buttonLeftX;
	public static float buttonMiddleX;
	public static float buttonGap;
	public static float titleWidth;
	public static float titleHeight;
	public static float titleY;
	public static float titleX;
	public static float screenWidth;
	public static float screenHeight;

	public void Start () {
		rigidbody.AddForce(transform.right * 10);
		rigidbody.AddTorque(transform.forward * -0.1f, ForceMode.Impulse);
	}
	//Texture update function
	public void Update ()
{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		lollipopWidth = screenWidth / 8;
		lollipopHeight = screenHeight / 4;
		// For a 1200 by 800 screen: lollipopY 133.3, buttons 150 by 100 with gap 10, buttonLeftX
		// -590 and buttonMiddleX -75.
		lollipopY = (screenHeight/2) - (screenHeight / 3);
		buttonWidth = screenWidth / 8;
		buttonHeight = screenHeight / 8;
		buttonGap = buttonHeight / 10;
		buttonLeftX = - (screenWidth / 2) + 10;
		buttonMiddleX = 0 - (buttonWidth/2);
		
		titleWidth = screenWidth / 2.2f;
		// Height keeps a 0.355 ratio to width, so a width of 545.5 gives a height of 193.6.
		titleHeight = titleWidth * 0.355f;
		titleX = 0-(titleWidth/2);
		titleY = 0+(titleHeight*.66f);


}
}
