using System;
using UnityEngine;

[Serializable]
public class Bowls1 : MonoBehaviour
{
	public bool bowled = false;
	public float force = 0f;
	public GameObject biasweight = null;
	
	/// <summary>
	/// Puts the bowl at its start spot with gravity off so it rests until bowled, then zeroes the
	/// rotation's x, y and z components one at a time.
	/// </summary>
	public virtual void Start()
	{
		rigidbody.useGravity = false;
		transform.position = new Vector3(1000, 1.3f, 970);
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
		// bowled latches, so Space launches only once. The push uses the force set by the previous
		// frame's aiming, so a press on the very first frame pushes with 0.
		if (Input.GetKeyDown(KeyCode.Space) && !(bowled))
		{
			bowled = true;
			rigidbody.useGravity = true;
			transform.Translate(0, 0.05f, 0);
			// Mouse height scales the push: at half screen height with force -3000 it is -1500
			// along transform.right.
			rigidbody.AddForce((transform.right * ((float)Input.mousePosition.y) / ((float)Screen.height)) * force);
		}
		if (!(bowled))
		{
			// Yaw runs from 60 to 120 degrees across the screen width; the centre gives exactly
			// 90, which takes the else branch.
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
				object temp_Object2 = -0.4f;
				Vector3 temp_Vector33 = biasweight.transform.localPosition;
				temp_Vector33.z = ((float)temp_Object2);
				Vector3 temp_Vector34;
				biasweight.transform.localPosition = temp_Vector34 = temp_Vector33;
				force = -3000;
			}
			else
			{
				object temp_Object3 = 0.4f;
				Vector3 temp_Vector35 = biasweight.transform.localPosition;
				temp_Vector35.z = ((float)temp_Object3);
				Vector3 temp_Vector36;
				biasweight.transform.localPosition = temp_Vector36 = temp_Vector35;
				force = -3000;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
