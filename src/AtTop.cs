/*
 * Sets Globals.levelpassed to 1 when a collider tagged Win enters this object's trigger.
 */
using UnityEngine;

[System.Serializable]
public class AtTop : MonoBehaviour
{

	public virtual void OnTriggerEnter (Collider thing)
	{
		if (thing.tag == "Win") Globals.levelpassed = 1;
	}
	
}
