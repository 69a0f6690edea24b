/*
 * For each touch that begins or moves, casts a ray from the main camera through the touch point.
 * On a hit it spawns the particle prefab at this object, turns moveMe red and moves it to the
 * touch location; on a miss it only turns moveMe green.
 */
using UnityEngine;

public class Main_Menu_with_slide : MonoBehaviour {
    public GameObject particle;
    public GameObject moveMe;
	
	void Update () {
       Vector3 location=new Vector3();
    
        foreach(Touch touch in Input.touches)
        {

            if (touch.phase == TouchPhase.Began ||  touch.phase == TouchPhase.Moved)
            {
                Ray ray = Camera.main.ScreenPointToRay(touch.position);
                Debug.DrawRay(ray.origin, ray.direction * 10, Color.yellow);
                // Only the touch's x coordinate is used; the screen y and the depth are fixed at
                // 0.
                location = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, 0, 0));

                if (Physics.Raycast(ray))
                {
                    Instantiate(particle, transform.position, transform.rotation);

                    moveMe.renderer.material.color = Color.red;
                    moveMe.transform.position = location;
                   
                }
                else
                {

                  moveMe.renderer.material.color = Color.green;
                }
            }
          
            

        }
	}
}
