/*
 * A GUI texture button that marks the current bowl. A click sets the static BowlButtonClicked
 * flag, hides the crosshair's GUI texture and writes "1" to the Keys4_android bowlMode field for
 * the bowl number taken from NextButtonClick. Each frame it copies its layout from Keys4_android
 * and shows the hover or normal texture. For bowl 8, it shows the disabled texture once that bowl
 * is past z 980.
 */
using System;
using UnityEngine;
[Serializable]
public class BowlButtonClick : MonoBehaviour
{
    public int bowlNo;
    public Texture2D normalTex;
    public Texture2D hoverTex;
    public Texture2D disabledTex;
    public GameObject crosshair;
    public float buttonWidth;
    public float buttonHeight;
    public float buttonLeftX;
    [NonSerialized]
    public static bool BowlButtonClicked;
    public bool mouseOver;
    public void OnMouseEnter()
    {
        mouseOver = true;
    }

    public void OnMouseExit()
    {
        mouseOver = false;
        BowlButtonClicked = false;
    }

    public void OnMouseDown()
    {
        mouseOver = true;
        BowlButtonClicked = true;
        crosshair.guiTexture.active = false;
        // Bowl numbers outside 1 to 8 set no mode field, but the flag and the crosshair change
        // still happen.
        bowlNo = NextButtonClick.bowlNo;
        if (bowlNo == 1)
            Keys4_android.bowlMode1 = "1";
        if (bowlNo == 2)
            Keys4_android.bowlMode2 = "1";
        if (bowlNo == 3)
            Keys4_android.bowlMode3 = "1";
        if (bowlNo == 4)
            Keys4_android.bowlMode4 = "1";
        if (bowlNo == 5)
            Keys4_android.bowlMode5 = "1";
        if (bowlNo == 6)
            Keys4_android.bowlMode6 = "1";
        if (bowlNo == 7)
            Keys4_android.bowlMode7 = "1";
        if (bowlNo == 8)
            Keys4_android.bowlMode8 = "1";
    }

    public void Update()
    {
        buttonWidth = Keys4_android.buttonWidth;
        buttonHeight = Keys4_android.buttonHeight;
        buttonLeftX = Keys4_android.buttonLeftX;
        bowlNo = NextButtonClick.bowlNo;
        if (bowlNo == 8)
        {
            // This looks up the object named "bowl8" every frame. While that object stays beyond z
            // 980, the disabled texture replaces both hover and normal.
            if (GameObject.Find("bowl" + bowlNo).transform.position.z > 980)
            {
                guiTexture.texture = disabledTex;
                guiTexture.pixelInset = new Rect(buttonLeftX, 0, buttonWidth, buttonHeight);
                return;
            }
        }
        if (!mouseOver)
        {
            guiTexture.texture = normalTex;
            guiTexture.pixelInset = new Rect(buttonLeftX, 0, buttonWidth, buttonHeight);
        }
        else
        {
            guiTexture.texture = hoverTex;
            guiTexture.pixelInset = new Rect(buttonLeftX, 0, buttonWidth, buttonHeight);
        }
    }
    public void Main() { }
}
