/*
 * Shows the final result once on start. It reads both scores from PlayerPrefs, writes a draw or
 * win message with the winner's score first, and gives bowlShape1 the winner's colour texture. Its
 * rigidbody gets the same kind of push and spin as the menu bowl.
 */
using UnityEngine;
using System;

[Serializable]
public class menu_score : MonoBehaviour
{
	public GUIText readout;
	public int P1Score;
	public int P2Score;
	public GameObject bowlShape1;
	public int thisColour;
	public Texture2D GreenTexture;
	public Texture2D YellowTexture;
	public Texture2D BlueTexture;

	public void Start () {
			rigidbody.AddForce(transform.right * 8);
			rigidbody.AddTorque(transform.forward * -0.1f, ForceMode.Impulse);
			P1Score = PlayerPrefs.GetInt("P1Score");
			P2Score = PlayerPrefs.GetInt("P2Score");
			// Equal scores are a draw, and the bowl keeps its texture.
			if (P1Score == P2Score) {
				readout.text = "A draw... "+P1Score+" to "+P2Score;
			} else if (P1Score > P2Score) {

				// With P1Score 12 and P2Score 9, this reads "Player One wins... by 12 to 9".
				readout.text = "Player One wins... by "+P1Score+" to "+P2Score;
				// Colour codes come from the player select buttons: 1 green, 2 yellow, 3 blue; any
				// other value leaves the texture as it is.
				thisColour = PlayerPrefs.GetInt("P1Colour");
				if (thisColour == 1) {
					bowlShape1.renderer.material.mainTexture = GreenTexture;
				}
				if (thisColour == 2) {
					bowlShape1.renderer.material.mainTexture = YellowTexture;
				}
				if (thisColour == 3) {
					bowlShape1.renderer.material.mainTexture = BlueTexture;
				}
			} else {
				readout.text = "Player Two wins... by "+P2Score+" to "+P1Score;
				thisColour = PlayerPrefs.GetInt("P2Colour");
				if (thisColour == 1) {
					bowlShape1.renderer.material.mainTexture = GreenTexture;
				}
				if (thisColour == 2) {
					bowlShape1.renderer.material.mainTexture = YellowTexture;
				}
				if (thisColour == 3) {
					bowlShape1.renderer.material.mainTexture = BlueTexture;
				}
			}
			
		}
	//Texture update function
	public void Update ()
{
}
}
