/*
 * Sets Globals.ingreen to 1 when its trigger meets a Win-tagged collider and to 0 on a Fail-tagged
 * one; StopPower reads this value.
 */
using UnityEngine;

[System.Serializable]
public class Poweringreen : MonoBehaviour
{
	/// <summary>
	/// Copies Globals.ingreen every frame; as a public serialized field, it shows up in the
	/// Inspector.
	/// </summary>
	public int letmesee;

	public virtual void Update ()
	{
		letmesee = Globals.ingreen;
	}

	public virtual void OnTriggerEnter (Collider thing)
	{
		if (thing.tag == "Win") Globals.ingreen = 1;
		if (thing.tag == "Fail") Globals.ingreen = 0;
	}
	
}
