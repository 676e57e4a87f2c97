/*
 * Aims and launches a bowl like the earlier Bowls scripts, but with a lower start height, weaker
 * force and spin, and a bias weight at plus or minus 0.6. After launch, once the bowl slows, it
 * also shifts the weight toward the centre, so its pull fades as the bowl comes to rest.
 */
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
			// At half the screen height this gives 0.5 * -2750 * -0.0002 = 0.275 of spin.
			rigidbody.AddTorque(transform.forward * Input.mousePosition.y / Screen.height * force * -0.0002f, ForceMode.VelocityChange);
		}
		if (!bowled)
		{
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = 60 + Input.mousePosition.x / Screen.width * 60;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			if (transform.rotation.eulerAngles.y > 90)
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z = -0.6f;
				biasweight.transform.localPosition = biasPosition;
				force = -2750;
			}
			else
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z = 0.6f;
				biasweight.transform.localPosition = biasPosition;
				force = -2750;
			}
		}
		else
		{
			// Below speed 2, the weight's z shrinks by 0.5 percent per frame, not per second, so
			// the fade depends on frame rate. Starting from 0.6, 100 frames leave about 0.36.
			if (rigidbody.velocity.magnitude < 2)
			{
				Vector3 biasPosition = biasweight.transform.localPosition;
				biasPosition.z *= 0.995f;
				biasweight.transform.localPosition = biasPosition;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
