/*
 * Slides the object left at Globals.speed times 1.6 per second, divided instead in scene Level2;
 * trigger hits set levelpassed or subtract a star.
 */
using UnityEngine;

public class MoveTime : MonoBehaviour
{
	public virtual void Update () {
		if (Application.loadedLevelName != "Level2") transform.Translate(Vector3.left * Time.deltaTime * Globals.speed * 1.6f);
		else transform.Translate(Vector3.left * Time.deltaTime * Globals.speed / 1.6f);
		}
		
		public virtual void OnTriggerEnter(Collider thing){
		if(thing.tag == "TimeOut") Globals.levelpassed = 2;
		if(thing.tag == "StarBar") Globals.levelstars -= 1;
	}
}
