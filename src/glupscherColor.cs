/*
 * Sets the material's _Emission color from the Player's distance. Beyond 0.1 units it is a fixed
 * red. Within 0.1 it blends from the Lerp start values at the edge toward the end values at
 * contact.
 */
using System;
using UnityEngine;

[Serializable]
public class glupscherColor : MonoBehaviour
{
    private float distance;
    private GameObject player;
    private Color startColor;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
    }
    
    public virtual void Update()
    {
        distance = Vector3.Distance(transform.position, player.transform.position);
        // weight is 1 at distance 0 and 0 at 0.1. At 0.05 it is 0.5, which gives roughly (0.5,
        // 0.47, 0.76).
        var weight = 1 - distance / 0.1f;
        if (distance > 0.1f)
        {
            GetComponent<Renderer>().material.SetColor("_Emission", new Color(0.8f, 0.2f, 0.2f));
            return;
        }
        GetComponent<Renderer>().material.SetColor("_Emission", new Color(Mathf.Lerp(0, 1, weight), Mathf.Lerp(0.8314f, 0.1138f, weight), Mathf.Lerp(1, 0.5294f, weight)));
    }
    
    public virtual void Main()
    {
    }
}
