/*
 * On the first Bullet-tagged trigger hit, plays animation clip "1", plays the AudioSource if
 * sounds are enabled, and decrements Globals.targetcounter.
 */
using UnityEngine;

[System.Serializable]
public class TargetHit : MonoBehaviour
{
 	public tk2dSpriteAnimator TargetAnim;
	/// <summary>
	/// Set to 1 after the first hit, so later bullets neither replay the effects nor count again.
	/// </summary>
	public int once = 0;
	
	public virtual void OnTriggerEnter (Collider thing)
	{
		if (thing.tag == "Bullet" && once == 0) {	
			TargetAnim.Play ("1");
			if (Globals.playsounds == 0) GetComponent<AudioSource>().Play ();	
			Globals.targetcounter--;
			once = 1;
		}
	}
	
}
