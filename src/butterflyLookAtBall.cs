/*
 * Turns the object every frame to face the Player. The object's own height is used as the target
 * y, so it only turns about the vertical axis.
 */
using System;
using UnityEngine;

[Serializable]
public class butterflyLookAtBall : MonoBehaviour
{
    private GameObject player;
    
    public virtual void Start()
    {
        player = GameObject.FindWithTag("Player");
    }
    
    public virtual void Update()
    {
        transform.LookAt(new Vector3(player.transform.position.x, transform.position.y, player.transform.position.z), Vector3.up);
    }
    
    public virtual void Main()
    {
    }
}
