/*
 * A GUI texture button that picks an eight-frame game. A click stores TotalFrames 8 and resets
 * FrameNumber to 1 in PlayerPrefs. Each frame it takes its size and gap from menu_bowl and swaps
 * between the normal and hover textures.
 */
using System;
using UnityEngine;
[Serializable]
public class Bowl8FramesClick : MonoBehaviour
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
        PlayerPrefs.SetInt("TotalFrames", 8);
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
            // The button is placed one and a half widths left of the anchor, on the same row as
            // the one-frame button. For example, width 200, height 50 and gap 10 give x -300 and y
            // -60, so its right edge is at -100.
            guiTexture.pixelInset = new Rect(0 - buttonWidth - (buttonWidth / 2), (buttonHeight + buttonGap) * -1, buttonWidth, buttonHeight);
        }
        else
        {
            guiTexture.texture = hoverTex;
            guiTexture.pixelInset = new Rect(0 - buttonWidth - (buttonWidth / 2), (buttonHeight + buttonGap) * -1, buttonWidth, buttonHeight);
        }
    }
    public void Main() { }
}
