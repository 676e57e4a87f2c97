using System;
using UnityEngine;

[Serializable]
public class Bowls4 : MonoBehaviour
{
	public bool bowled = false;
	public float force = 0f;
	public GameObject biasweight = null;
	
	public virtual void Start()
	{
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
		// bowled latches, so Space launches only once; force stays 0 until the first aiming frame
		// has run.
		if (Input.GetKeyDown(KeyCode.Space) && !(bowled))
		{
			bowled = true;
			rigidbody.useGravity = true;
			transform.Translate(0, 0.05f, 0);
			rigidbody.AddForce((transform.right * ((float)Input.mousePosition.y) / ((float)Screen.height)) * force);
			// At half screen height the torque is 0.5 * -2750 * -0.0002 = 0.275 rad/s, applied
			// regardless of mass.
			rigidbody.AddTorque((transform.forward * ((float)Input.mousePosition.y) / ((float)Screen.height) * force) * - 0.0002f, ForceMode.VelocityChange);
		}
		if (!(bowled))
		{
			// Yaw runs from 60 to 120 degrees across the screen width; 90 or less puts the bias
			// weight at +0.6, above 90 at -0.6.
			float temp_Object = (60 + ((float)Input.mousePosition.x) / ((float)Screen.width) * 60);
			Quaternion old = transform.rotation;
			Vector3 temp_Vector3 = old.eulerAngles;
			temp_Vector3.y = ((float)temp_Object);
			Vector3 temp_Vector32;
			old.eulerAngles = temp_Vector32 = temp_Vector3;
			Quaternion temp_Quaternion;
			transform.rotation = temp_Quaternion = old;
			if (!(transform.rotation.eulerAngles.y <= 90))
			{
				object temp_Object2 = -0.6f;
				Vector3 temp_Vector33 = biasweight.transform.localPosition;
				temp_Vector33.z = ((float)temp_Object2);
				Vector3 temp_Vector34;
				biasweight.transform.localPosition = temp_Vector34 = temp_Vector33;
				force = -2750;
			}
			else
			{
				object temp_Object3 = 0.6f;
				Vector3 temp_Vector35 = biasweight.transform.localPosition;
				temp_Vector35.z = ((float)temp_Object3);
				Vector3 temp_Vector36;
				biasweight.transform.localPosition = temp_Vector36 = temp_Vector35;
				force = -2750;
			}
		}
		else
		{
			// Once bowled and below speed 2, the bias z shrinks by 0.995 every frame, so the fade
			// depends on frame rate: from 0.6, 100 frames leave about 0.36.
			if (!(rigidbody.velocity.magnitude >= 2))
			{
				object temp_Object4 = (biasweight.transform.localPosition.z * 0.995f);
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
