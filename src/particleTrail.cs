/*
 * Keeps a particle emitter on the Player and shapes it by the ball's speed each frame. Particles
 * take the ball's velocity, and their lifetime and emission rate scale with speed. Both drop to 0
 * once the ball's y is below 0.
 */
using System;
using UnityEngine;

[Serializable]
public class particleTrail : MonoBehaviour
{
    private GameObject player;
    private float maxEnergy;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        // Start puts the emitter on the player once, and Update repeats this every frame so it
        // keeps following.
        transform.position = player.transform.position;
    }
    
    public virtual void Update()
    {
        transform.position = player.transform.position;
        GetComponent<ParticleEmitter>().localVelocity = player.GetComponent<Rigidbody>().velocity;
        if (player.transform.position.y >= 0)
        {
            // At a speed of 0.2, maxEnergy is 2 and maxEmission is 120.
            GetComponent<ParticleEmitter>().maxEnergy = player.GetComponent<Rigidbody>().velocity.magnitude * 10;
            GetComponent<ParticleEmitter>().maxEmission = player.GetComponent<Rigidbody>().velocity.magnitude * 600;
            return;
        }
        GetComponent<ParticleEmitter>().maxEnergy = 0;
        GetComponent<ParticleEmitter>().maxEmission = 0;
    }
    
    public virtual void Main()
    {
    }
}
