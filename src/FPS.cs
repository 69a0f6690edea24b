/*
 * Shows the average frame rate, measured over each 0.25 s window by default, in a GUIText
 * component on the same object.
 */
using UnityEngine;

using System;

[Serializable]
public class FPS : MonoBehaviour {

    public float updateInterval;
    

    private float accum; 

    private int frames; 
    private float timeleft; 

    public FPS (){
        updateInterval = .25f;
    }

    public void Start()
    { 
        if( !GetComponent("GUIText") ) 
        { 
            print ("FramesPerSecond needs a GUIText component!"); 
            enabled = false; 
            return; 
        } 
        timeleft = updateInterval;
    }

    public void Update()
    {
        timeleft -= Time.deltaTime;
        // Adds this frame's rate scaled by timeScale; e.g. 15 frames of 1/60 s at timeScale 1
        // average to 60.00.
        accum += Time.timeScale/Time.deltaTime;
        ++frames;
        if( timeleft <= 0.0 ) 
        { 
            ((GUIText) GetComponent("GUIText")).text = ""+(accum/frames).ToString("f2"); 
            timeleft = updateInterval; 
            accum = 0.0f; 
            frames = 0; 
        } 
    }
}
