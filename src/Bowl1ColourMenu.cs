/*
 * Each frame reads the saved P1Colour setting and sets the bowl shape's material texture to green,
 * yellow or blue to match.
 */
using System;
using UnityEngine;
[Serializable]
public class Bowl1ColourMenu : MonoBehaviour
{
    public GameObject bowlShape1;
    public int thisColour;
    public Texture2D GreenTexture;
    public Texture2D YellowTexture;
    public Texture2D BlueTexture;
    public void Update()
    {
        // A missing key reads as 0. Any value other than 1, 2 or 3 leaves the current texture in
        // place.
        thisColour = PlayerPrefs.GetInt("P1Colour");
        if (thisColour == 1)
            bowlShape1.renderer.material.mainTexture = GreenTexture;
        if (thisColour == 2)
            bowlShape1.renderer.material.mainTexture = YellowTexture;
        if (thisColour == 3)
            bowlShape1.renderer.material.mainTexture = BlueTexture;
    }
    public void Main() { }
}
