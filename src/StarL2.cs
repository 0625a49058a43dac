/*
 * After a 1.7 second hold, this object turns about z and closes in on ObjectB, with one optional
 * sound when Globals.playsounds is 0.
 */
using System.Collections;
using UnityEngine;

public class StarL2 : MonoBehaviour {
    public float speed = 0.2f; // speed multiplier
    public GameObject ObjectB;
    private float increment;
    private Quaternion rotation;
    public int Go;
    public int onesound;

    public virtual void Update(){

    if(Go == 0) StartCoroutine(hold());
    if(Go == 1) {

    // increment gains 0.002 a frame at the default speed of 0.2, so after about 500 frames the
    // Lerp factor reaches 1 and the object sits on ObjectB.
    if(!(increment > 1))
        increment+=speed/100;
    transform.position = Vector3.Lerp(transform.position, ObjectB.transform.position, increment);

   transform.Rotate(0,0,180 * Time.deltaTime * 2);

    }
}

public virtual IEnumerator hold() {
yield return new WaitForSeconds(1.7f);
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
