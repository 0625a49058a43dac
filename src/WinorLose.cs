/*
 * Trigger contact with a Fail-tagged collider sets levelpassed to 2; a Win-tagged collider sets it
 * to 1.
 */
using UnityEngine;

[System.Serializable]
public class WinorLose : MonoBehaviour
{

	public virtual void OnTriggerEnter (Collider thing)
	{
		if (thing.tag == "Fail") Globals.levelpassed = 2;
		if (thing.tag == "Win") Globals.levelpassed = 1;
	}
	
}
