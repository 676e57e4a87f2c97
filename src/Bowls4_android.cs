/*
 * Touch version of the bowl controller. Instead of the mouse and Space key, it reads the crosshair
 * position published by DragTarget and a bowl flag from BowlButtonClick on every frame. Start also
 * selects cam1 out of three cameras found by name. Launch, aim and slow-down follow Bowls4, with a
 * wider yaw range, heavier force and faster weight decay.
 */
using System;
using UnityEngine;

[Serializable]
public class Bowls4_android : MonoBehaviour
{
	public bool bowled = false;
	public float force = 0f;
	public GameObject biasweight = null;
	public bool BowlButtonClicked = false;
	public double crosshairX = 0f;
	public double crosshairY = 0f;
	
	public virtual void Start()
	{
		GameObject.Find("cam1").camera.enabled = true;
		GameObject.Find("cam2").camera.enabled = false;
		GameObject.Find("cam3").camera.enabled = false;
		rigidbody.useGravity = false;
		transform.position = new Vector3(1000, 1.19f, 970);
		Quaternion rotation = transform.rotation;
		rotation.x = 0;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.y = 0;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = 0;
		transform.rotation = rotation;
	}
	
	public virtual void Update()
	{
		crosshairX = DragTarget.crosshairX;
		crosshairY = DragTarget.crosshairY;
		BowlButtonClicked = BowlButtonClick.BowlButtonClicked;
		// bowled is never cleared in this script, so only the first click launches the bowl.
		if (BowlButtonClicked && !bowled)
		{
			bowled = true;
			rigidbody.useGravity = true;
			transform.Translate(0, 0.05f, 0);
			rigidbody.AddForce(transform.right * (float)crosshairY / Screen.height * force);
			rigidbody.AddTorque(transform.forward * (float)crosshairY / Screen.height * force * -0.0002f, ForceMode.VelocityChange);
		}
		if (!bowled)
		{
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			// Crosshair x maps yaw at 120 degrees per screen width, starting from 100. A crosshair
			// at a quarter of the width gives 100 + 30 = 130, so the weight goes to -0.8.
			angles.y = (float)(100 + crosshairX / Screen.width * 120);
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			if (transform.rotation.eulerAngles.y > 90)
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z = -0.8f;
				biasweight.transform.localPosition = biasPosition;
				force = -8300;
			}
			else
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z = 0.8f;
				biasweight.transform.localPosition = biasPosition;
				force = -8300;
			}
		}
		else
		{
			if (rigidbody.velocity.magnitude < 2)
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z *= 0.95f;
				biasweight.transform.localPosition = biasPosition;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
