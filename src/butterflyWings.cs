/*
 * Declares an empty Update and Main, so the component adds no behavior of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class butterflyWings : MonoBehaviour
{
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
