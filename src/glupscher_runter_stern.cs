/*
 * Moves the object by the Player's distance. Beyond 0.1 units, y rests at 0.012. Within it, y
 * rises and z moves back from the start z by the same amount, with weight from 0 at the edge to 1
 * at contact.
 */
using System;
using UnityEngine;

[Serializable]
public class glupscher_runter_stern : MonoBehaviour
{
    private float distance;
    private GameObject player;
    public GameObject startLoc;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        startLoc = new GameObject();
        // Only the start position is stored, and Update reads back only its z.
        startLoc.transform.position = transform.position;
    }
    
    public virtual void Update()
    {
        distance = Vector3.Distance(transform.position, player.transform.position);
        var weight = 1 - distance / 0.1f;
        if (distance > 0.1f)
        {
            var p = transform.position;
            p.y = 0.012f;
            transform.position = p;
        }
        else
        {
            var p2 = transform.position;
            // At distance 0.02, weight is 0.8, giving y = 0.044 and z = start z - 0.044.
            p2.y = 0.055f * weight;
            transform.position = p2;
            var v = transform.position;
            v.z = startLoc.transform.position.z - 0.055f * weight;
            transform.position = v;
        }
    }
    
    public virtual void Main()
    {
    }
}
