/*
 * Each LateUpdate turns this object toward the target. If smooth is on, it eases the rotation with
 * a damped slerp. Otherwise it snaps with LookAt. With no target it does nothing.
 */
using System;
using UnityEngine;
[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
    public Transform target;
    public float damping;
    public bool smooth;
    public SmoothLookAt()
    {
        damping = 6f;
        smooth = true;
    }
    public void Start()
    {
        // Make the rigid body not change rotation
        if (rigidbody)
            rigidbody.freezeRotation = true;
    }

    public void LateUpdate()
    {
        if (target)
        {
            if (smooth)
            {
                // Look at and dampen the rotation
                var rotation = Quaternion.LookRotation(target.position - transform.position);
                // At 60 fps with damping 6, the fraction is about 0.0167 × 6 ≈ 0.1, so each frame
                // closes roughly a tenth of the remaining angle. Slerp clamps fractions of 1 or
                // more, which snaps the rotation.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                // Just lookat
                transform.LookAt(target);
            }
        }
    }
    public void Main() { }
}
