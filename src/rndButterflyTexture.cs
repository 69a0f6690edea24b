/*
 * Picks one of six assigned butterfly textures at random at Start and sets it as _MainMap on
 * buttMat. This changes that material itself, so every renderer using it shows the chosen texture.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class rndButterflyTexture : MonoBehaviour
{
    public Material buttMat;
    public Texture buttGelb;
    public Texture buttLila;
    public Texture buttRot;
    public Texture buttBlau;
    public Texture buttGruen;
    public Texture buttPink;
    private Texture buttUsed;
    private UnityScript.Lang.Array buttTexArr;
    private int arrSize;
    
    public rndButterflyTexture()
    {
        buttTexArr = new UnityScript.Lang.Array();
    }
    
    public virtual void Start()
    {
        // The slots are filled in Start from the inspector fields. Slot order differs from the
        // field order, with buttRot before buttLila.
        buttTexArr[0] = buttGelb;
        buttTexArr[1] = buttRot;
        buttTexArr[2] = buttLila;
        buttTexArr[3] = buttBlau;
        buttTexArr[4] = buttGruen;
        buttTexArr[5] = buttPink;
        arrSize = 6;
        // Random.Range with int arguments excludes the upper bound, so with arrSize 6 the index is
        // 0 to 5. arrSize must match the number of slots filled above.
        buttUsed = (Texture)buttTexArr[UnityEngine.Random.Range(0, arrSize)];
        buttMat.SetTexture("_MainMap", buttUsed);
    }
    
    public virtual void Main()
    {
    }
}
