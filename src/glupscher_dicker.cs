/*
 * Makes the object grow as the Player nears. Within 0.1 units, each scale axis gains weight over
 * the scale saved at Start. Beyond 0.1, the scale goes back to the saved one.
 */
using System;
using UnityEngine;

[Serializable]
public class glupscher_dicker : MonoBehaviour
{
    private float distance;
    private GameObject player;
    public GameObject startLoc;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        // An empty GameObject made once per instance keeps the original scale, since this
        // transform's scale is overwritten every frame.
        startLoc = new GameObject();
        startLoc.transform.localScale = transform.localScale;
    }
    
    public virtual void Update()
    {
        distance = Vector3.Distance(transform.position, player.transform.position);
        var weight = 1 - distance / 0.1f;
        if (distance > 0.1f)
        {
            transform.localScale = startLoc.transform.localScale;
            return;
        }
        // At distance 0.025, weight is 1 - 0.25 = 0.75, so each axis is 0.75 larger than at Start.
        transform.localScale = new Vector3(startLoc.transform.localScale.x + weight, startLoc.transform.localScale.y + weight, startLoc.transform.localScale.z + weight);
    }
    
    public virtual void Main()
    {
    }
}
