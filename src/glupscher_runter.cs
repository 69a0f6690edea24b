/*
 * Sets the object's height from the Player's distance. y is 0 beyond 0.1 units, and 0.055 * weight
 * within that range.
 */
using System;
using UnityEngine;

[Serializable]
public class glupscher_runter : MonoBehaviour
{
    private float distance;
    private GameObject player;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }
    
    public virtual void Update()
    {
        distance = Vector3.Distance(transform.position, player.transform.position);
        // Here weight runs from 0 at the edge to -1 at contact. At distance 0.05 it is -0.5, so y
        // becomes -0.0275.
        var weight = distance / 0.1f - 1;
        if (distance > 0.1f)
        {
            var p = transform.position;
            p.y = 0;
            transform.position = p;
        }
        else
        {
            var p2 = transform.position;
            p2.y = 0.055f * weight;
            transform.position = p2;
        }
    }
    
    public virtual void Main()
    {
    }
}
