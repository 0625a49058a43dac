/*
 * Starts after a 2.1 second wait: the object rotates around z and drifts to ObjectB, and its
 * AudioSource plays once if Globals.playsounds is 0.
 */
using System.Collections;
using UnityEngine;

public class StarL4 : MonoBehaviour {
    public float speed = 0.2f; // speed multiplier
    public GameObject ObjectB;
    private float increment;
    private Quaternion rotation;
    public int Go;
    public int onesound;
    
    
    public virtual void Update(){
    
    if(Go == 0) StartCoroutine(hold());
    if(Go == 1) {

    if(!(increment > 1))
        increment+=speed/100;
    transform.position = Vector3.Lerp(transform.position, ObjectB.transform.position, increment);

   // The spin is 360 degrees per second, scaled by Time.deltaTime, while the approach above steps
   // per frame, so frame rate changes the travel time but not the spin speed.
   transform.Rotate(0,0,180 * Time.deltaTime * 2);

    }
    
    
}

public virtual IEnumerator hold() {
yield return new WaitForSeconds(2.1f);
Go = 1;
playonesound();
}

public virtual void playonesound(){
if (onesound == 0){
if (Globals.playsounds == 0) GetComponent<AudioSource>().Play();
    onesound = 1;
}
}

public virtual void Main() {
ObjectB = GameObject.Find("Stars Here");
}
}
