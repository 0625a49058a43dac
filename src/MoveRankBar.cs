/*
 * Places this object at the height stored in Globals.rankbarposition when it wakes, then two
 * seconds later raises it by one amount chosen from Globals.levelscore and another from
 * Globals.bonusscore. Each raise is also added to Globals.rankbarposition, so the stored height
 * and the object's y move together, and the next object to run Awake starts from the raised
 * height. The two amounts add up: a levelscore of 25 with a bonusscore of 3 gives 0.007 plus
 * 0.003, a rise of 0.010.
 */
using System.Collections;
using UnityEngine;

public class MoveRankBar : MonoBehaviour {
	
	public virtual void Awake () {
		// Only y is replaced and x and z keep their scene values; this sync has to come first so
		// the later steps, added to both transform and global, stay equal.
		float Height = Globals.rankbarposition;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		StartCoroutine(Waitforscore());
		}

	public virtual IEnumerator Waitforscore(){

		// The scores are read after the wait, not in Awake, so values written to Globals during
		// these two seconds still count.
		yield return new WaitForSeconds (2);

		// The bands are disjoint tens from 10 up to 69, so at most one of these six branches runs;
		// a levelscore below 10 or of 70 and above adds no level rise.
		if (Globals.levelscore >= 10 && Globals.levelscore < 20){
		float Height = transform.position.y + 0.005f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.005f;
		}
		if (Globals.levelscore >= 20 && Globals.levelscore < 30){
		float Height = transform.position.y + 0.007f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.007f;
		}
		if (Globals.levelscore >= 30 && Globals.levelscore < 40){
		float Height = transform.position.y + 0.010f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.010f;
		}
		if (Globals.levelscore >= 40 && Globals.levelscore < 50){
		float Height = transform.position.y + 0.013f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.013f;
		}
		if (Globals.levelscore >= 50 && Globals.levelscore < 60){
		float Height = transform.position.y + 0.015f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.015f;
		}
		if (Globals.levelscore >= 60 && Globals.levelscore < 70){
		float Height = transform.position.y + 0.018f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.018f;
		}

		// The bonus rise is 0.001 times bonusscore for values 1 to 7 only; zero, negative or
		// larger values add nothing.
		if (Globals.bonusscore == 1){
		float Height = transform.position.y + 0.001f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.001f;
		}
		if (Globals.bonusscore == 2){
		float Height = transform.position.y + 0.002f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.002f;
		}
		if (Globals.bonusscore == 3){
		float Height = transform.position.y + 0.003f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.003f;
		}
		if (Globals.bonusscore == 4){
		float Height = transform.position.y + 0.004f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.004f;
		}
		if (Globals.bonusscore == 5){
		float Height = transform.position.y + 0.005f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.005f;
		}
		if (Globals.bonusscore == 6){
		float Height = transform.position.y + 0.006f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.006f;
		}
		if (Globals.bonusscore == 7){
		float Height = transform.position.y + 0.007f;
		Vector3 yFixed = transform.position;
		yFixed.y = Height;
		transform.position = yFixed;
		Globals.rankbarposition = Globals.rankbarposition + 0.007f;
		}

	    }
    }
