/*
 * Tracks how far each of eight bowls lies from the object this script is on, measured on the X-Z
 * plane, and works out which player holds the count. Start reads the colour choices from
 * PlayerPrefs, paints the odd-numbered bowls with one texture and the even-numbered bowls with the
 * other, then turns off every bowl's Bowls4_android script and its gravity. Each Update recomputes
 * layout sizes from the screen, handles the r, Escape and m keys, ranks the bowls by distance, and
 * writes the leading colour and its count to static fields. The static bowlModeN strings are
 * shared state: a bowl touching this object sets its mode to "2", and Update resets any other mode
 * to "0" once that bowl is past z 1055.
 */
using System;
using UnityEngine;

[Serializable]
public class Keys4_android : MonoBehaviour
{
	/// <summary>
	/// Unchalked textures chosen by the colour numbers 1, 2 and 3 stored under the P1Colour and
	/// P2Colour preference keys. The Chalked set replaces them once a bowl touches this object.
	/// </summary>
	public Texture2D GreenTexture;

	public Texture2D YellowTexture;

	public Texture2D BlueTexture;

	public Texture2D GreenTextureChalked;

	public Texture2D YellowTextureChalked;

	public Texture2D BlueTextureChalked;

	/// <summary>
	/// Textures picked in Start for the odd-numbered bowls (P1) and the even-numbered bowls (P2).
	/// They are typed object and cast back with as Texture, so they stay null if the stored colour
	/// number is not 1 to 3.
	/// </summary>
	public object P1Colour;

	public object P2Colour;

	public object P1ColourChalked;

	public object P2ColourChalked;

	/// <summary>
	/// Objects whose material shows each bowl's colour. OnCollisionEnter pairs a collider named
	/// bowlN with bowlShapeN.
	/// </summary>
	public GameObject bowlShape1;

	public GameObject bowlShape2;

	public GameObject bowlShape3;

	public GameObject bowlShape4;

	public GameObject bowlShape5;

	public GameObject bowlShape6;

	public GameObject bowlShape7;

	public GameObject bowlShape8;

	/// <summary>
	/// Number of the bowl in play, copied from NextButtonClick.bowlNo in the constructor and again
	/// in every Update. Values 1 to 8 enable that bowl's script.
	/// </summary>
	public int bowlNo;

	public GameObject bowl1;

	public GameObject bowl2;

	public GameObject bowl3;

	public GameObject bowl4;

	public GameObject bowl5;

	public GameObject bowl6;

	public GameObject bowl7;

	public GameObject bowl8;

	/// <summary>
	/// Alpha 0 hides this measure and alpha 0.2 shows it. The alpha value also acts as the on/off
	/// flag for the mouse-driven scaling in Update.
	/// </summary>
	public GameObject kittymeasure;

	public bool NextButtonClicked;

	/// <summary>
	/// Signed offsets from this object to each bowl along X and Z, recomputed in every Update.
	/// Height (Y) is ignored.
	/// </summary>
	public double dist1Z;

	public double dist1X;

	public double dist2Z;

	public double dist2X;

	public double dist3Z;

	public double dist3X;

	public double dist4Z;

	public double dist4X;

	public double dist5Z;

	public double dist5X;

	public double dist6Z;

	public double dist6X;

	public double dist7Z;

	public double dist7X;

	public double dist8Z;

	public double dist8X;

	/// <summary>
	/// Ground distances built from those offsets. For example, offsets of 3 and 4 give 5.
	/// </summary>
	public double dist1;

	public double dist2;

	public double dist3;

	public double dist4;

	public double dist5;

	public double dist6;

	public double dist7;

	public double dist8;

	/// <summary>
	/// Per-bowl state shared through static fields. "0" means the bowl is not counted, and "2"
	/// means it touched this object while this object lay below z 1055. Start resets every mode to
	/// "0".
	/// </summary>
	[NonSerialized]
	public static string bowlMode1;

	[NonSerialized]
	public static string bowlMode2;

	[NonSerialized]
	public static string bowlMode3;

	[NonSerialized]
	public static string bowlMode4;

	[NonSerialized]
	public static string bowlMode5;

	[NonSerialized]
	public static string bowlMode6;

	[NonSerialized]
	public static string bowlMode7;

	[NonSerialized]
	public static string bowlMode8;

	/// <summary>
	/// Label (Player1Colour or Player2Colour) of the nearest counted bowl, and the number of that
	/// label's counted bowls before a counted bowl of the other label appears. Both are rewritten
	/// in every Update.
	/// </summary>
	[NonSerialized]
	public static string countColour;

	[NonSerialized]
	public static int countNumber;

	/// <summary>
	/// Layout sizes recomputed in each Update from the screen size. For an 800 by 480 screen,
	/// lollipopWidth and buttonWidth are 100, buttonHeight is 60, lollipopY is 72, buttonGap is 6,
	/// buttonLeftX is -390 and buttonMiddleX is -50.
	/// </summary>
	[NonSerialized]
	public static float lollipopWidth;

	[NonSerialized]
	public static float lollipopHeight;

	[NonSerialized]
	public static float lollipopY;

	[NonSerialized]
	public static float buttonWidth;

	[NonSerialized]
	public static float buttonHeight;

	[NonSerialized]
	public static float buttonLeftX;

	[NonSerialized]
	public static float buttonMiddleX;

	[NonSerialized]
	public static float buttonGap;

	[NonSerialized]
	public static float titleWidth;

	[NonSerialized]
	public static float titleHeight;

	[NonSerialized]
	public static float titleY;

	[NonSerialized]
	public static float titleX;

	[NonSerialized]
	public static float screenWidth;

	[NonSerialized]
	public static float screenHeight;

	/// <summary>
	/// Each row holds a colour label, the distance as text and the mode. distArray is in bowl order
	/// and finalArray is sorted by distance. During the sort, a "0" in column 0 of finalArray marks
	/// a free slot.
	/// </summary>
	public string[][] distArray;

	public string[][] finalArray;

	public Collision collision;

	public object tempColour;

	public GUIText message;

	[NonSerialized]
	public static object readoutText;

	/// <summary>
	/// If FirstBowl is neither 1 nor 2, Update never replaces distArray, so these "0" rows stay in
	/// place and the ranking sees eight equal distances of 0.
	/// </summary>
	public Keys4_android()
	{
		bowlNo = NextButtonClick.bowlNo;
        distArray = new string[8][]
		{
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" }
		};
		finalArray = new string[8][]
		{
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" }
		};
	}

	public virtual void Start()
	{
		bowlMode1 = "0";
		bowlMode2 = "0";
		bowlMode3 = "0";
		bowlMode4 = "0";
		bowlMode5 = "0";
		bowlMode6 = "0";
		bowlMode7 = "0";
		bowlMode8 = "0";
		// When FirstBowl is 2 the two stored colours are swapped, so the P2Colour preference
		// paints the odd-numbered bowls. Any other FirstBowl value leaves all four colour fields
		// unset.
		if (PlayerPrefs.GetInt("FirstBowl") == 1)
		{
			if (PlayerPrefs.GetInt("P1Colour") == 1)
			{
				P1Colour = GreenTexture;
				P1ColourChalked = GreenTextureChalked;
			}
			if (PlayerPrefs.GetInt("P1Colour") == 2)
			{
				P1Colour = YellowTexture;
				P1ColourChalked = YellowTextureChalked;
			}
			if (PlayerPrefs.GetInt("P1Colour") == 3)
			{
				P1Colour = BlueTexture;
				P1ColourChalked = BlueTextureChalked;
			}
			if (PlayerPrefs.GetInt("P2Colour") == 1)
			{
				P2Colour = GreenTexture;
				P2ColourChalked = GreenTextureChalked;
			}
			if (PlayerPrefs.GetInt("P2Colour") == 2)
			{
				P2Colour = YellowTexture;
				P2ColourChalked = YellowTextureChalked;
			}
			if (PlayerPrefs.GetInt("P2Colour") == 3)
			{
				P2Colour = BlueTexture;
				P2ColourChalked = BlueTextureChalked;
			}
		}
		if (PlayerPrefs.GetInt("FirstBowl") == 2)
		{
			if (PlayerPrefs.GetInt("P1Colour") == 1)
			{
				P2Colour = GreenTexture;
				P2ColourChalked = GreenTextureChalked;
			}
			if (PlayerPrefs.GetInt("P1Colour") == 2)
			{
				P2Colour = YellowTexture;
				P2ColourChalked = YellowTextureChalked;
			}
			if (PlayerPrefs.GetInt("P1Colour") == 3)
			{
				P2Colour = BlueTexture;
				P2ColourChalked = BlueTextureChalked;
			}
			if (PlayerPrefs.GetInt("P2Colour") == 1)
			{
				P1Colour = GreenTexture;
				P1ColourChalked = GreenTextureChalked;
			}
			if (PlayerPrefs.GetInt("P2Colour") == 2)
			{
				P1Colour = YellowTexture;
				P1ColourChalked = YellowTextureChalked;
			}
			if (PlayerPrefs.GetInt("P2Colour") == 3)
			{
				P1Colour = BlueTexture;
				P1ColourChalked = BlueTextureChalked;
			}
		}
		bowlShape1.renderer.material.mainTexture = (P1Colour as Texture);
		bowlShape3.renderer.material.mainTexture = (P1Colour as Texture);
		bowlShape5.renderer.material.mainTexture = (P1Colour as Texture);
		bowlShape7.renderer.material.mainTexture = (P1Colour as Texture);
		bowlShape2.renderer.material.mainTexture = (P2Colour as Texture);
		bowlShape4.renderer.material.mainTexture = (P2Colour as Texture);
		bowlShape6.renderer.material.mainTexture = (P2Colour as Texture);
		bowlShape8.renderer.material.mainTexture = (P2Colour as Texture);
		// Every bowl starts with its script off and its gravity off. Update later re-enables only
		// the script of the bowl whose number matches bowlNo.
		bowl1.GetComponent<Bowls4_android>().enabled = false;
		bowl2.GetComponent<Bowls4_android>().enabled = false;
		bowl3.GetComponent<Bowls4_android>().enabled = false;
		bowl4.GetComponent<Bowls4_android>().enabled = false;
		bowl5.GetComponent<Bowls4_android>().enabled = false;
		bowl6.GetComponent<Bowls4_android>().enabled = false;
		bowl7.GetComponent<Bowls4_android>().enabled = false;
		bowl8.GetComponent<Bowls4_android>().enabled = false;
		bowl1.rigidbody.useGravity = false;
		bowl2.rigidbody.useGravity = false;
		bowl3.rigidbody.useGravity = false;
		bowl4.rigidbody.useGravity = false;
		bowl5.rigidbody.useGravity = false;
		bowl6.rigidbody.useGravity = false;
		bowl7.rigidbody.useGravity = false;
		bowl8.rigidbody.useGravity = false;
		countNumber = 0;
		// Starting hidden at alpha 0 puts the m toggle in Update into its "show next" state.
		Color measureColor = kittymeasure.renderer.material.color;
		measureColor.a = 0f;
		kittymeasure.renderer.material.color = measureColor;
	}

	public virtual void Update()
	{
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		lollipopWidth = screenWidth / 8f;
		lollipopHeight = screenHeight / 3.5f;
		buttonWidth = screenWidth / 8f;
		buttonHeight = screenHeight / 8f;
		lollipopY = buttonHeight * 1.2f;
		buttonGap = buttonHeight / 10f;
		buttonLeftX = (0f - screenWidth) / 2f + 10f;
		buttonMiddleX = 0f - buttonWidth / 2f;
		// r reloads scene 0 and resets the shared bowl number to 1. GetKey is true on every frame
		// the key is held, not just the first.
		if (Input.GetKey("r"))
		{
			Application.LoadLevel(0);
			NextButtonClick.bowlNo = 1;
		}
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
		// This copy runs after the r branch, so a restart frame already sees bowlNo 1.
		bowlNo = NextButtonClick.bowlNo;
		if (Input.GetKeyDown("m"))
		{
			// Showing the measure also centres it on this object's X and Z. Hiding it leaves its
			// position and scale as they were.
			if (kittymeasure.renderer.material.color.a == 0f)
			{
				Color color = kittymeasure.renderer.material.color;
				color.a = 0.2f;
				kittymeasure.renderer.material.color = color;
				Vector3 position = kittymeasure.transform.position;
				position.x = base.transform.position.x;
				kittymeasure.transform.position = position;
				Vector3 position2 = kittymeasure.transform.position;
				position2.z = base.transform.position.z;
				kittymeasure.transform.position = position2;
			}
			else
			{
				Color color3 = kittymeasure.renderer.material.color;
				color3.a = 0f;
				kittymeasure.renderer.material.color = color3;
			}
		}
		// This tests for the exact 0.2 set above. While the measure is shown, its X and Z scale
		// follow the pointer: mid-screen gives 15 and the right edge gives 30.
		if (kittymeasure.renderer.material.color.a == 0.2f)
		{
			float scale = Input.mousePosition.x / Screen.width * 30f;
			Vector3 localScale = kittymeasure.transform.localScale;
			localScale.z = scale;
			kittymeasure.transform.localScale = localScale;
			Vector3 localScale2 = kittymeasure.transform.localScale;
			localScale2.x = scale;
			kittymeasure.transform.localScale = localScale2;
		}
		dist1X = base.transform.position.x - bowl1.transform.position.x;
		dist1Z = base.transform.position.z - bowl1.transform.position.z;
		dist2X = base.transform.position.x - bowl2.transform.position.x;
		dist2Z = base.transform.position.z - bowl2.transform.position.z;
		dist3X = base.transform.position.x - bowl3.transform.position.x;
		dist3Z = base.transform.position.z - bowl3.transform.position.z;
		dist4X = base.transform.position.x - bowl4.transform.position.x;
		dist4Z = base.transform.position.z - bowl4.transform.position.z;
		dist5X = base.transform.position.x - bowl5.transform.position.x;
		dist5Z = base.transform.position.z - bowl5.transform.position.z;
		dist6X = base.transform.position.x - bowl6.transform.position.x;
		dist6Z = base.transform.position.z - bowl6.transform.position.z;
		dist7X = base.transform.position.x - bowl7.transform.position.x;
		dist7Z = base.transform.position.z - bowl7.transform.position.z;
		dist8X = base.transform.position.x - bowl8.transform.position.x;
		dist8Z = base.transform.position.z - bowl8.transform.position.z;
		// The double sum is narrowed to float for Mathf.Sqrt, then stored back as double.
		dist1 = Mathf.Sqrt((float)(dist1X * dist1X + dist1Z * dist1Z));
		dist2 = Mathf.Sqrt((float)(dist2X * dist2X + dist2Z * dist2Z));
		dist3 = Mathf.Sqrt((float)(dist3X * dist3X + dist3Z * dist3Z));
		dist4 = Mathf.Sqrt((float)(dist4X * dist4X + dist4Z * dist4Z));
		dist5 = Mathf.Sqrt((float)(dist5X * dist5X + dist5Z * dist5Z));
		dist6 = Mathf.Sqrt((float)(dist6X * dist6X + dist6Z * dist6Z));
		dist7 = Mathf.Sqrt((float)(dist7X * dist7X + dist7Z * dist7Z));
		dist8 = Mathf.Sqrt((float)(dist8X * dist8X + dist8Z * dist8Z));
		string distanceText = null;
		// This table is rebuilt every frame because the sort below finds free slots by a "0"
		// label. Without the rebuild it would see the previous frame's rows and push bowls past
		// the end.
		finalArray = new string[8][]
		{
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" },
			new string[3] { "0", "0", "0" }
		};
		// The labels follow the same swap as Start. With FirstBowl 1 the odd bowls are
		// Player1Colour, and with FirstBowl 2 they are Player2Colour.
		if (PlayerPrefs.GetInt("FirstBowl") == 1)
		{
            distArray = new string[8][]
			{
				new string[3] { "Player1Colour", dist1.ToString(), bowlMode1 },
				new string[3] { "Player2Colour", dist2.ToString(), bowlMode2 },
				new string[3] { "Player1Colour", dist3.ToString(), bowlMode3 },
				new string[3] { "Player2Colour", dist4.ToString(), bowlMode4 },
				new string[3] { "Player1Colour", dist5.ToString(), bowlMode5 },
				new string[3] { "Player2Colour", dist6.ToString(), bowlMode6 },
				new string[3] { "Player1Colour", dist7.ToString(), bowlMode7 },
				new string[3] { "Player2Colour", dist8.ToString(), bowlMode8 }
			};
		}
		if (PlayerPrefs.GetInt("FirstBowl") == 2)
		{
            distArray = new string[8][]
			{
				new string[3] { "Player2Colour", dist1.ToString(), bowlMode1 },
				new string[3] { "Player1Colour", dist2.ToString(), bowlMode2 },
				new string[3] { "Player2Colour", dist3.ToString(), bowlMode3 },
				new string[3] { "Player1Colour", dist4.ToString(), bowlMode4 },
				new string[3] { "Player2Colour", dist5.ToString(), bowlMode5 },
				new string[3] { "Player1Colour", dist6.ToString(), bowlMode6 },
				new string[3] { "Player2Colour", dist7.ToString(), bowlMode7 },
				new string[3] { "Player1Colour", dist8.ToString(), bowlMode8 }
			};
		}
		// Rank sort: a bowl's slot is the number of bowls strictly closer than it. For example,
		// distances 2, 5, 1 get slots 1, 2, 0. A bowl whose distance equals an earlier one's takes
		// the next free slot.
		for (int i = 0; i < 8; i++)
		{
			int slot = 0;
			distanceText = distArray[i][1];
			for (int j = 0; j < 8; j++)
			{
				// Both sides are parsed back from text written by ToString above, so each
				// comparison uses the float form of the distances.
				if (float.Parse(distanceText) > float.Parse(distArray[j][1]))
				{
					slot++;
				}
			}
			while (finalArray[slot][0] != "0") slot++;
			finalArray[slot] = distArray[i];
		}
		bool searching = true;
		int nearest = 0;
		// Finds the closest ranked bowl whose mode is not "0", meaning it is still counted.
		// searching ends at the first match. If none qualifies, the index stays 0.
		for (int k = 0; k < 8; k++)
		{
			if (finalArray[k][2] != "0" && searching)
			{
				searching = false;
				nearest = k;
			}
		}
		// If no bowl is counted, countColour is the closest bowl's label and countNumber stays 0,
		// because the loop below only counts bowls whose mode is not "0".
		countColour = finalArray[nearest][0];
		countNumber = 0;
		bool counting = true;
		// Walks outward from the nearest counted bowl to the last rank and counts that player's
		// counted bowls. Once a counted bowl (mode not "0") of the other colour appears, counting stops
		// all further counting. For example, ranks A, A, B, A give a count of 2.
		for (int l = nearest; l < 8; l++)
		{
			if (finalArray[l][0] == countColour && counting)
			{
				if (finalArray[l][2] != "0")
				{
					countNumber++;
				}
			}
			else if (finalArray[l][2] != "0")
			{
				counting = false;
			}
		}
		// These checks only enable scripts. A bowl enabled in an earlier frame stays enabled here
		// after bowlNo moves on.
		if (bowlNo == 1)
		{
			bowl1.GetComponent<Bowls4_android>().enabled = true;
		}
		if (bowlNo == 2)
		{
			bowl2.GetComponent<Bowls4_android>().enabled = true;
		}
		if (bowlNo == 3)
		{
			bowl3.GetComponent<Bowls4_android>().enabled = true;
		}
		if (bowlNo == 4)
		{
			bowl4.GetComponent<Bowls4_android>().enabled = true;
		}
		if (bowlNo == 5)
		{
			bowl5.GetComponent<Bowls4_android>().enabled = true;
		}
		if (bowlNo == 6)
		{
			bowl6.GetComponent<Bowls4_android>().enabled = true;
		}
		if (bowlNo == 7)
		{
			bowl7.GetComponent<Bowls4_android>().enabled = true;
		}
		if (bowlNo == 8)
		{
			bowl8.GetComponent<Bowls4_android>().enabled = true;
		}
		// A bowl past z 1055 loses any mode other than "2"; a "2" is never cleared here. This runs
		// after the count, so the change shows up in the next frame's ranking.
		if (!(bowl1.transform.position.z <= 1055f) && bowlMode1 != "2")
		{
			bowlMode1 = "0";
		}
		if (!(bowl2.transform.position.z <= 1055f) && bowlMode2 != "2")
		{
			bowlMode2 = "0";
		}
		if (!(bowl3.transform.position.z <= 1055f) && bowlMode3 != "2")
		{
			bowlMode3 = "0";
		}
		if (!(bowl4.transform.position.z <= 1055f) && bowlMode4 != "2")
		{
			bowlMode4 = "0";
		}
		if (!(bowl5.transform.position.z <= 1055f) && bowlMode5 != "2")
		{
			bowlMode5 = "0";
		}
		if (!(bowl6.transform.position.z <= 1055f) && bowlMode6 != "2")
		{
			bowlMode6 = "0";
		}
		if (!(bowl7.transform.position.z <= 1055f) && bowlMode7 != "2")
		{
			bowlMode7 = "0";
		}
		if (!(bowl8.transform.position.z <= 1055f) && bowlMode8 != "2")
		{
			bowlMode8 = "0";
		}
	}

	/// <summary>
	/// Marks a touching bowl only while this object lies below z 1055. The bowl is found by its
	/// GameObject name, so a renamed bowl is never marked. Odd-numbered bowls get P1ColourChalked
	/// and even ones P2ColourChalked, matching the colours set in Start.
	/// </summary>
	public virtual void OnCollisionEnter(Collision col)
	{
		if (base.transform.position.z < 1055f)
		{
			if (col.gameObject.name == "bowl1")
			{
				bowlMode1 = "2";
				bowlShape1.renderer.material.mainTexture = (P1ColourChalked as Texture);
			}
			if (col.gameObject.name == "bowl2")
			{
				bowlMode2 = "2";
				bowlShape2.renderer.material.mainTexture = (P2ColourChalked as Texture);
			}
			if (col.gameObject.name == "bowl3")
			{
				bowlMode3 = "2";
				bowlShape3.renderer.material.mainTexture = (P1ColourChalked as Texture);
			}
			if (col.gameObject.name == "bowl4")
			{
				bowlMode4 = "2";
				bowlShape4.renderer.material.mainTexture = (P2ColourChalked as Texture);
			}
			if (col.gameObject.name == "bowl5")
			{
				bowlMode5 = "2";
				bowlShape5.renderer.material.mainTexture = (P1ColourChalked as Texture);
			}
			if (col.gameObject.name == "bowl6")
			{
				bowlMode6 = "2";
				bowlShape6.renderer.material.mainTexture = (P2ColourChalked as Texture);
			}
			if (col.gameObject.name == "bowl7")
			{
				bowlMode7 = "2";
				bowlShape7.renderer.material.mainTexture = (P1ColourChalked as Texture);
			}
			if (col.gameObject.name == "bowl8")
			{
				bowlMode8 = "2";
				bowlShape8.renderer.material.mainTexture = (P2ColourChalked as Texture);
			}
		}
	}
}
