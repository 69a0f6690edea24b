/*
 * Acts as a trigger placed 0.018 units above the level's deckel_cyl1. At Start it hides the
 * butterfly body and both wings and sets the bonus value in PlayerPrefs to 0. When the Player
 * enters, OnTriggerEnter runs as a coroutine. It sets bonus to 1, plays magicSound, starts a
 * particle burst, shows the butterfly and sets scaleMe. Update then grows the butterfly each frame
 * while scaleMe is 1. The coroutine stops emission after one second and destroys this object 2.5
 * seconds after that.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class butterflyTrigger : MonoBehaviour
{
    private GameObject butterfly;
    private GameObject leftWing;
    private GameObject rightWing;
    private int scaleMe;
    private GameObject deckel1;
    private GameObject player;
    public AudioClip magicSound;
    
    public virtual void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        deckel1 = GameObject.Find("targetLocLevel" + Application.loadedLevel + "(Clone)/deckel_cyl1");
        transform.position = new Vector3(deckel1.transform.position.x, deckel1.transform.position.y + 0.018f, deckel1.transform.position.z);
        butterfly = GameObject.FindGameObjectWithTag("butterfly");
        leftWing = GameObject.Find("leftWing");
        rightWing = GameObject.Find("rightWing");
        scaleMe = 0;
        butterfly.GetComponent<Renderer>().enabled = false;
        leftWing.GetComponent<Renderer>().enabled = false;
        rightWing.GetComponent<Renderer>().enabled = false;
        PlayerPrefs.SetInt("bonus", 0);
    }
    
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            scaleMe = 1;
            PlayerPrefs.SetInt("bonus", 1);
            GetComponent<AudioSource>().PlayOneShot(magicSound);
            // Turning the collider off before the first yield stops a second entry from restarting
            // the 3.5-second sequence.
            gameObject.GetComponent<Collider>().enabled = false;
            // Emission is enabled and sized here, and stopped after the first wait. The emitter is
            // disabled just before the object is destroyed.
            GetComponent<ParticleEmitter>().enabled = true;
            GetComponent<ParticleEmitter>().emit = true;
            GetComponent<ParticleEmitter>().maxEmission = 200;
            GetComponent<ParticleEmitter>().rndVelocity = new Vector3(0.08f, 0, 0.08f);
            butterfly.GetComponent<Renderer>().enabled = true;
            leftWing.GetComponent<Renderer>().enabled = true;
            rightWing.GetComponent<Renderer>().enabled = true;
            yield return new WaitForSeconds(1);
            GetComponent<ParticleEmitter>().emit = false;
            yield return new WaitForSeconds(2.5f);
            GetComponent<ParticleEmitter>().enabled = false;
            Destroy(gameObject);
        }
    }
    
    public virtual void Update()
    {
        // Adds 0.11 to every axis each frame, but only x is tested. From an x of 0 it stops after
        // six steps, at about 0.66.
        if (scaleMe == 1 && butterfly.transform.localScale.x < 0.66f)
        {
            var localScale = butterfly.transform.localScale;
            localScale.x = butterfly.transform.localScale.x + 0.11f;
            butterfly.transform.localScale = localScale;
            var localScale2 = butterfly.transform.localScale;
            localScale2.y = butterfly.transform.localScale.y + 0.11f;
            butterfly.transform.localScale = localScale2;
            var localScale3 = butterfly.transform.localScale;
            localScale3.z = butterfly.transform.localScale.z + 0.11f;
            butterfly.transform.localScale = localScale3;
        }
    }
    
    public virtual void Main()
    {
    }
}
