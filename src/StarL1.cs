/*
 * Waits 1.5 seconds, then spins this object about z while drawing it toward ObjectB, and plays its
 * AudioSource once if Globals.playsounds is 0.
 */
using System.Collections;
using UnityEngine;

public class StarL1 : MonoBehaviour {
    public float speed = 0.2f; // speed multiplier
    public GameObject ObjectB;
    private float increment;
    private Quaternion rotation;
    public int Go;
    public int onesound;

    public virtual void Update(){
    
    // While Go is still 0, each frame starts another hold coroutine, so several finish; the
    // onesound flag in playonesound keeps the sound to a single play.
    if(Go == 0) StartCoroutine(hold());
    if(Go == 1) {

    if(!(increment > 1))
        increment+=speed/100;
    transform.position = Vector3.Lerp(transform.position, ObjectB.transform.position, increment);

    transform.Rotate(0,0,180 * Time.deltaTime * 2);

    }

}

public virtual IEnumerator hold() {
yield return new WaitForSeconds(1.5f);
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
