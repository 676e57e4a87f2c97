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
	
	/// <summary>
	/// Starts on cam1 with cam2 and cam3 off. GameObject.Find finds only active objects, so all
	/// three must exist and be active here.
	/// </summary>
	public virtual void Start()
	{
		GameObject.Find("cam1").camera.enabled = true;
		GameObject.Find("cam2").camera.enabled = false;
		GameObject.Find("cam3").camera.enabled = false;
		rigidbody.useGravity = false;
		transform.position = new Vector3(1000, 1.19f, 970);
		int temp_Object = 0;
		Quaternion temp_Quaternion = transform.rotation;
		temp_Quaternion.x = ((float)temp_Object);
		Quaternion temp_Quaternion2;
		transform.rotation = temp_Quaternion2 = temp_Quaternion;
		int temp_Object2 = 0;
		Quaternion temp_Quaternion3 = transform.rotation;
		temp_Quaternion3.y = ((float)temp_Object2);
		Quaternion temp_Quaternion4;
		transform.rotation = temp_Quaternion4 = temp_Quaternion3;
		int temp_Object3 = 0;
		Quaternion temp_Quaternion5 = transform.rotation;
		temp_Quaternion5.z = ((float)temp_Object3);
		Quaternion temp_Quaternion6;
		transform.rotation = temp_Quaternion6 = temp_Quaternion5;
	}
	
	public virtual void Update()
	{
		// Crosshair position and the bowl button state are polled from static fields every frame.
		crosshairX = DragTarget.crosshairX;
		crosshairY = DragTarget.crosshairY;
		BowlButtonClicked = BowlButtonClick.BowlButtonClicked;
		// bowled latches, so a button flag that stays true launches only once. Force is 0 until
		// the first aiming frame.
		if (BowlButtonClicked && !(bowled))
		{
			bowled = true;
			rigidbody.useGravity = true;
			transform.Translate(0, 0.05f, 0);
			// crosshairY is in pixels. With a 600 px screen and DragTarget's starting crosshairY
			// of 67 + 100 = 167, the push is 167 / 600 * -8300, about -2310, and the torque about
			// 0.46 rad/s.
			rigidbody.AddForce((transform.right * ((float)crosshairY) / ((float)Screen.height)) * force);
			rigidbody.AddTorque((transform.forward * ((float)crosshairY) / ((float)Screen.height) * force) * - 0.0002f, ForceMode.VelocityChange);
		}
		if (!(bowled))
		{
			// Yaw = 100 + crosshairX / width * 120. DragTarget's starting x of -width/12 gives
			// exactly 90, which falls on the 0.8 side.
			double temp_Object = (100 + crosshairX / ((float)Screen.width) * 120);
			Quaternion old = transform.rotation;
			Vector3 temp_Vector3 = old.eulerAngles;
			temp_Vector3.y = ((float)temp_Object);
			Vector3 temp_Vector32;
			old.eulerAngles = temp_Vector32 = temp_Vector3;
			Quaternion temp_Quaternion;
			transform.rotation = temp_Quaternion = old;
			if (!(transform.rotation.eulerAngles.y <= 90))
			{
				object temp_Object2 = -0.8f;
				Vector3 temp_Vector33 = biasweight.transform.localPosition;
				temp_Vector33.z = ((float)temp_Object2);
				Vector3 temp_Vector34;
				biasweight.transform.localPosition = temp_Vector34 = temp_Vector33;
				force = -8300;
			}
			else
			{
				object temp_Object3 = 0.8f;
				Vector3 temp_Vector35 = biasweight.transform.localPosition;
				temp_Vector35.z = ((float)temp_Object3);
				Vector3 temp_Vector36;
				biasweight.transform.localPosition = temp_Vector36 = temp_Vector35;
				force = -8300;
			}
		}
		else
		{
			// Below speed 2 the bias z decays by 0.95 per frame: from 0.8, 20 frames leave about
			// 0.29.
			if (!(rigidbody.velocity.magnitude >= 2))
			{
				object temp_Object4 = (biasweight.transform.localPosition.z * 0.95f);
				Vector3 temp_Vector33 = biasweight.transform.localPosition;
				temp_Vector33.z = ((float)temp_Object4);
				Vector3 temp_Vector34;
				biasweight.transform.localPosition = temp_Vector34 = temp_Vector33;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
