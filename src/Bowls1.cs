/*
 * Controls one bowl: it waits weightless at a fixed start point while the mouse aims it, then a
 * Space press launches it once with gravity switched on. Start resets its position and rotation.
 * Each Update first checks for launch, then, only while unbowled, recomputes the yaw, the bias
 * weight's side and the force.
 */
using System;
using UnityEngine;

[Serializable]
public class Bowls1 : MonoBehaviour
{
	public bool bowled = false;
	public float force = 0f;
	public GameObject biasweight = null;
	
	public virtual void Start()
	{
		rigidbody.useGravity = false;
		transform.position = new Vector3(1000, 1.3f, 970);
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
		if (Input.GetKeyDown(KeyCode.Space) && !bowled)
		{
			bowled = true;
			rigidbody.useGravity = true;
			transform.Translate(0, 0.05f, 0);
			rigidbody.AddForce(transform.right * Input.mousePosition.y / Screen.height * force);
		}
		if (!bowled)
		{
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			// Mouse x maps yaw linearly onto 60 to 120 degrees. At three quarters of the screen
			// width, 60 + 0.75 * 60 = 105, which passes the > 90 test and puts the weight at z
			// -0.4.
			angles.y = 60 + Input.mousePosition.x / Screen.width * 60;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			if (transform.rotation.eulerAngles.y > 90)
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z = -0.4f;
				biasweight.transform.localPosition = biasPosition;
				force = -3000;
			}
			else
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z = 0.4f;
				biasweight.transform.localPosition = biasPosition;
				force = -3000;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
