/*
 * A GUI texture button that picks a one-frame game. A click writes 1 to both TotalFrames and
 * FrameNumber in PlayerPrefs. Each frame it copies its layout from the static values on menu_bowl,
 * then shows the hover or normal texture depending on mouseOver.
 */
using System;
using UnityEngine;
[Serializable]
public class Bowl1FrameClick : MonoBehaviour
{
    public Texture2D normalTex;
    public Texture2D hoverTex;
    public float buttonWidth;
    public float buttonHeight;
    public float buttonMiddleX;
    public float buttonGap;
    public bool mouseOver;
    public void OnMouseEnter()
    {
        mouseOver = true;
    }

    public void OnMouseExit()
    {
        mouseOver = false;
    }

    public void OnMouseDown()
    {
        mouseOver = true;
        PlayerPrefs.SetInt("TotalFrames", 1);
        PlayerPrefs.SetInt("FrameNumber", 1);
    }

    public void Update()
    {
        buttonWidth = menu_bowl.buttonWidth;
        buttonHeight = menu_bowl.buttonHeight;
        buttonGap = menu_bowl.buttonGap;
        buttonMiddleX = menu_bowl.buttonMiddleX;
        if (!mouseOver)
        {
            guiTexture.texture = normalTex;
            // The left edge sits half a button width right of the anchor, and the top sits one
            // height plus gap below it. For example, width 200, height 50 and gap 10 give x 100
            // and y -60.
            guiTexture.pixelInset = new Rect(0 + (buttonWidth / 2), (buttonHeight + buttonGap) * -1, buttonWidth, buttonHeight);
        }
        else
        {
            guiTexture.texture = hoverTex;
            guiTexture.pixelInset = new Rect(0 + (buttonWidth / 2), (buttonHeight + buttonGap) * -1, buttonWidth, buttonHeight);
        }
    }
    public void Main() { }
}
