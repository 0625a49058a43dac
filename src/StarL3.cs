/*
 * Holds still for 1.9 seconds, then moves toward ObjectB while rotating, playing its sound once
 * only when Globals.playsounds equals 0.
 */
using System.Collections;
using UnityEngine;

public class StarL3 : MonoBehaviour {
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
    // Each frame lerps from the current position, not the start, so the approach eases in, and
    // Vector3.Lerp clamps any factor above 1 to reach the target exactly.
    transform.position = Vector3.Lerp(transform.position, ObjectB.transform.position, increment);

   transform.Rotate(0,0,180 * Time.deltaTime * 2);

    }

}

public virtual IEnumerator hold() {
yield return new WaitForSeconds(1.9f);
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
