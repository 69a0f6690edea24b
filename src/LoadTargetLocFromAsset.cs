/*
 * On awake, instantiates the resource prefab named targetLocLevel plus the scene index, e.g.
 * targetLocLevel4.
 */
using UnityEngine;
using System;

[Serializable]
public class LoadTargetLocFromAsset : MonoBehaviour { 
    private GameObject targetLoc;

    public void Awake() 
    {
        targetLoc = (GameObject) Instantiate
        (Resources.Load("targetLocLevel" + Application.loadedLevel.ToString())); 
    }      

}
