/*
 * Places the object once, at Start, 0.015 units along x from deckel_cyl1 under the clone named
 * after the loaded level index. On level 3, for example, that is
 * targetLocLevel3(Clone)/deckel_cyl1.
 */
using System;
using UnityEngine;

[Serializable]
public class butterflyStartPos : MonoBehaviour
{
    private GameObject deckel1;
    private GameObject player;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        deckel1 = GameObject.Find("targetLocLevel" + Application.loadedLevel + "(Clone)/deckel_cyl1");
        transform.position = new Vector3(deckel1.transform.position.x + 0.015f, deckel1.transform.position.y, deckel1.transform.position.z);
    }
    
    public virtual void Main()
    {
    }
}
