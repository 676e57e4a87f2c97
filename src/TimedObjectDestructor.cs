/*
 * Destroys its game object timeOut seconds after Awake (1 second by default). If detachChildren is
 * set, the children are unparented first, so they are not destroyed with it.
 */
using System;
using UnityEngine;
[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut;

    public bool detachChildren;

    public TimedObjectDestructor()
    {
        timeOut = 1f;
    }

    public void Awake()
    {
        Invoke("DestroyNow", timeOut);
    }

    public void DestroyNow()
    {
        if (detachChildren)
        {
            transform.DetachChildren();
        }
        DestroyObject(gameObject);
    }
    public void Main() { }
}
