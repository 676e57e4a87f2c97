/*
 * Switches between two cameras found by name: Start shows cam1, the 1 or n keys return to cam1,
 * and the 2 key moves to cam2. Each branch leaves exactly one of the two enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera : MonoBehaviour
{
	public virtual void Start()
	{
		GameObject.Find("cam1").camera.enabled = true;
		GameObject.Find("cam2").camera.enabled = false;
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown("1") || Input.GetKeyDown("n"))
		{
			GameObject.Find("cam1").camera.enabled = true;
			GameObject.Find("cam2").camera.enabled = false;
		}
		if (Input.GetKeyDown("2"))
		{
			GameObject.Find("cam1").camera.enabled = false;
			GameObject.Find("cam2").camera.enabled = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
