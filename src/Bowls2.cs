using System;
using UnityEngine;

[Serializable]
public class Bowls2 : MonoBehaviour
{
	public bool bowled = false;
	public float force = 0f;
	public GameObject biasweight = null;
	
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
		// bowled latches, so Space launches only once; a press on the very first frame still sees
		// force 0, because aiming below sets it.
		if (Input.GetKeyDown(KeyCode.Space) && !(bowled))
		{
			bowled = true;
			rigidbody.useGravity = true;
			transform.Translate(0, 0.05f, 0);
			rigidbody.AddForce((transform.right * ((float)Input.mousePosition.y) / ((float)Screen.height)) * force);
			// VelocityChange ignores mass. At half screen height: 0.5 * -3000 * -0.0004 = 0.6
			// rad/s about transform.forward.
			rigidbody.AddTorque((transform.forward * ((float)Input.mousePosition.y) / ((float)Screen.height) * force) * - 0.0004f, ForceMode.VelocityChange);
		}
		if (!(bowled))
		{
			float temp_Object = (60 + ((float)Input.mousePosition.x) / ((float)Screen.width) * 60);
			Quaternion old = transform.rotation;
			Vector3 temp_Vector3 = old.eulerAngles;
			temp_Vector3.y = ((float)temp_Object);
			Vector3 temp_Vector32;
			old.eulerAngles = temp_Vector32 = temp_Vector3;
			Quaternion temp_Quaternion;
			transform.rotation = temp_Quaternion = old;
			// Yaw above 90 puts the bias weight at z -0.36, and 90 or less puts it at 0.55, so the
			// two sides are not mirror images. Force is set again and print logs on every aiming
			// frame.
			if (!(transform.rotation.eulerAngles.y <= 90))
			{
				object temp_Object2 = -0.36f;
				Vector3 temp_Vector33 = biasweight.transform.localPosition;
				temp_Vector33.z = ((float)temp_Object2);
				Vector3 temp_Vector34;
				biasweight.transform.localPosition = temp_Vector34 = temp_Vector33;
				force = -3000;
				MonoBehaviour.print("forehand");
			}
			else
			{
				object temp_Object3 = 0.55f;
				Vector3 temp_Vector35 = biasweight.transform.localPosition;
				temp_Vector35.z = ((float)temp_Object3);
				Vector3 temp_Vector36;
				biasweight.transform.localPosition = temp_Vector36 = temp_Vector35;
				force = -3000;
				MonoBehaviour.print("backhand");
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
