/*
 * Keeps the object facing the Player in the horizontal plane and eases its x and z toward the
 * player with SmoothDamp. The damping time comes from the ball speed read once in Start. While
 * Time.timeScale is 0.5 or less, the object still turns but does not move.
 */
using System;
using UnityEngine;

[Serializable]
public class butterflyFollow : MonoBehaviour
{
    private GameObject player;
    private Vector3 velocity;
    private float veloMagnitude;
    private float smoothTime;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        velocity = player.GetComponent<Rigidbody>().velocity.normalized * -1;
        veloMagnitude = player.GetComponent<Rigidbody>().velocity.magnitude;
        smoothTime = 3.5f;
    }
    
    public virtual void Update()
    {
        transform.LookAt(new Vector3(player.transform.position.x, transform.position.y, player.transform.position.z), Vector3.up);
        if (Time.timeScale <= 0.5f)
        {
            return;
        }
        smoothTime = 1.5f * (1 - veloMagnitude);
        var v = transform.position;
        // The small constants are added after damping, so each frame the result is nudged by
        // +0.00015 in x and -0.00022 in z.
        v.x = Mathf.SmoothDamp(transform.position.x, player.transform.position.x, ref velocity.x, smoothTime) + 0.00015f;
        transform.position = v;
        var v2 = transform.position;
        v2.z = Mathf.SmoothDamp(transform.position.z, player.transform.position.z, ref velocity.z, smoothTime) - 0.00022f;
        transform.position = v2;
    }
    
    public virtual void Main()
    {
    }
}
