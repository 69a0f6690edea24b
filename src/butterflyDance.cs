/*
 * Moves the object from a start beside the object named deckel_cyl0, at a fixed height of 0.015,
 * toward the Player. It eases x and z with SmoothDamp while orbiting about a vertical axis. Once
 * it comes within 0.01 units of the player, it eases toward the object tagged ziel instead. Start
 * reads the player's Rigidbody velocity once and seeds the damping velocity from the opposite of
 * its direction, so the opening drift depends on how the ball was moving then. reachedBall latches
 * the switch, so later distances never bring the follow phase back.
 */
using System;
using UnityEngine;

[Serializable]
public class butterflyDance : MonoBehaviour
{
    private GameObject player;
    private float distance;
    private Vector3 velocity;
    private float veloMagnitude;
    private float smoothTime;
    private GameObject monsterStart;
    private GameObject pixie;
    private GameObject girl;
    private GameObject star;
    private bool reachedBall;
    
    public virtual void Start()
    {
        monsterStart = GameObject.Find("deckel_cyl0");
        player = GameObject.FindGameObjectWithTag("Player");
        pixie = GameObject.FindGameObjectWithTag("pixie");
        girl = GameObject.FindGameObjectWithTag("girl");
        star = GameObject.FindGameObjectWithTag("ziel");
        // Seeds the damping velocity with the unit vector opposite the ball's motion. Its x and z
        // are passed by ref to SmoothDamp, which updates them every frame.
        velocity = player.GetComponent<Rigidbody>().velocity.normalized * -1;
        veloMagnitude = player.GetComponent<Rigidbody>().velocity.magnitude;
        var v = transform.position;
        v.x = monsterStart.transform.position.x;
        transform.position = v;
        var v2 = transform.position;
        v2.z = monsterStart.transform.position.z;
        transform.position = v2;
        var v3 = transform.position;
        v3.y = 0.015f;
        transform.position = v3;
        smoothTime = 3.5f;
    }
    
    public virtual void Update()
    {
        distance = Vector3.Distance(player.transform.position, transform.position);
        if (distance > 0.01f && !reachedBall)
        {
            // The damping time shrinks as the speed read in Start grows. For a speed of 0.5 it is
            // 1.5 * 0.5 = 0.75 seconds. veloMagnitude is set only in Start, so this value stays
            // the same from frame to frame.
            smoothTime = 1.5f * (1 - veloMagnitude);
            var v = transform.position;
            v.x = Mathf.SmoothDamp(transform.position.x, player.transform.position.x, ref velocity.x, smoothTime);
            transform.position = v;
            var v2 = transform.position;
            v2.z = Mathf.SmoothDamp(transform.position.z, player.transform.position.z, ref velocity.z, smoothTime);
            transform.position = v2;
            // Turns about the vertical line through world x = 0, z = 0 at the player's height, at
            // 12 degrees per second. It runs after the damping steps, so it moves the already
            // damped position.
            transform.RotateAround(new Vector3(0, player.transform.position.y, 0), Vector3.up, 12 * Time.deltaTime);
            return;
        }
        // Reached once within 0.01 units of the ball; from then on the object heads for the "ziel"
        // object and takes its height.
        reachedBall = true;
        var v3 = transform.position;
        v3.x = Mathf.SmoothDamp(transform.position.x, star.transform.position.x, ref velocity.x, smoothTime);
        transform.position = v3;
        var v4 = transform.position;
        v4.z = Mathf.SmoothDamp(transform.position.z, star.transform.position.z, ref velocity.z, smoothTime);
        transform.position = v4;
        var v5 = transform.position;
        v5.y = star.transform.position.y;
        transform.position = v5;
    }
    
    public virtual void Main()
    {
    }
}
