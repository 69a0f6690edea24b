/*
 * Aims the camera each frame at the object tagged brett. World -x is passed as the up hint, so the
 * view's roll follows that axis instead of world up.
 */
using System;
using UnityEngine;

[Serializable]
public class cam_look_at : MonoBehaviour
{
    private Transform target;
    private Vector3 upVector = new Vector3(-1, 0, 0);
    
    public virtual void Start()
    {
        target = GameObject.FindGameObjectWithTag("brett").transform;
    }
    
    public virtual void Update()
    {
        transform.LookAt(target, upVector);
    }
    
    public virtual void Main()
    {
    }
}
