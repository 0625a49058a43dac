/*
 * After 2.7 seconds this object spins about z and homes in on ObjectB, playing its AudioSource a
 * single time if Globals.playsounds is 0.
 */
using System.Collections;
using UnityEngine;

public class StarL7 : MonoBehaviour {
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

   transform.Rotate(0,0,180 * Time.deltaTime * 2);

    }
}

public virtual IEnumerator hold() {
yield return new WaitForSeconds(2.7f);
Go = 1;
playonesound();
}

public virtual void playonesound(){
if (onesound == 0){
if (Globals.playsounds == 0) GetComponent<AudioSource>().Play();
    onesound = 1;
}
}

/// <summary>
/// ObjectB is found by the name Stars Here and must be set before Go becomes 1, since Update reads
/// its transform every frame from then on.
/// </summary>
public virtual void Main() {
ObjectB = GameObject.Find("Stars Here");
}
}
