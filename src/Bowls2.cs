/*
 * Runs the same aim-and-launch cycle as the other Bowls scripts: the mouse position aims while
 * unbowled, and Space launches once. The launch adds a push along the bowl's right axis and an
 * instant spin about its forward axis. While aiming, it logs which hand is chosen on every frame.
 */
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
			// Spin scales with the same height fraction as the push. At half screen height, 0.5 *
			// -3000 * -0.0004 = 0.6 is added straight to angular velocity, regardless of mass.
			rigidbody.AddTorque(transform.forward * Input.mousePosition.y / Screen.height * force * -0.0004f, ForceMode.VelocityChange);
		}
		if (!bowled)
		{
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = 60 + Input.mousePosition.x / Screen.width * 60;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			// A yaw above 90 means the mouse is in the right half of the screen.
			if (transform.rotation.eulerAngles.y > 90)
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z = -0.36f;
				biasweight.transform.localPosition = biasPosition;
				force = -3000;
				MonoBehaviour.print("forehand");
			}
			else
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z = 0.55f;
				biasweight.transform.localPosition = biasPosition;
				force = -3000;
				MonoBehaviour.print("backhand");
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
