using UnityEngine;
using System;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowBowl : MonoBehaviour
{
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;

	public SmoothFollowBowl () {
		distance = 10f;
		height = 3f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}

	/// <summary>
	/// LateUpdate runs after the bowl has moved this frame, so the camera uses the bowl's final
	/// position.
	/// </summary>
	public void LateUpdate (){
		// Follows whichever bowl NextButtonClick.bowlNo names, so the camera switches as soon as
		// the counter advances.
		int bowlNo = NextButtonClick.bowlNo;
		GameObject objectToFollow = null ;
		objectToFollow = GameObject.Find("bowl"+bowlNo);
				
		Transform target = null;
		target = objectToFollow.transform;
		
        // Early out if we don't have a target
	    if (!target) return;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
	
		// Damp the rotation angle
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, 0, currentRotationAngle);
		
		// Set the position of the camera to:
		// distance meters behind the target
		
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Height is replaced by the damped value after the offset, so only x and z come from the
		// offset.
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		// Always look at the target	
		transform.LookAt (target);
	}
}
