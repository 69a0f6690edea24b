/*
 * Lifts, slides and shrinks the object as the Player comes within 0.1 units, with weight going
 * from 0 at the edge to 1 at contact. Outside that range, y goes to 0 and x and scale return to
 * the values saved at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class glupscher_rauf : MonoBehaviour
{
    private float distance;
    private GameObject player;
    public GameObject startLoc;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        // An empty GameObject stores the start position and scale, because this transform is
        // rewritten every frame.
        startLoc = new GameObject();
        startLoc.transform.position = transform.position;
        startLoc.transform.localScale = transform.localScale;
    }
    
    public virtual void Update()
    {
        // Distance is measured from the current, already moved position, so this frame's shift
        // changes next frame's weight.
        distance = Vector3.Distance(transform.position, player.transform.position);
        var weight = 1 - distance / 0.1f;
        if (distance > 0.1f)
        {
            var p = transform.position;
            // Out of range, y snaps to 0 and x and the scale return to their start.
            p.y = 0;
            transform.position = p;
            var v = transform.position;
            v.x = startLoc.transform.position.x;
            transform.position = v;
            transform.localScale = startLoc.transform.localScale;
        }
        else
        {
            var p2 = transform.position;
            // At distance 0.04, weight is 0.6. y becomes 0.018, x moves 0.033 past its start, and
            // every scale axis drops by 0.3.
            p2.y = 0.03f * weight;
            transform.position = p2;
            var v2 = transform.position;
            v2.x = startLoc.transform.position.x + 0.055f * weight;
            transform.position = v2;
            transform.localScale = new Vector3(startLoc.transform.localScale.x - 0.5f * weight, startLoc.transform.localScale.y - 0.5f * weight, startLoc.transform.localScale.z - 0.5f * weight);
        }
    }
    
    public virtual void Main()
    {
    }
}
