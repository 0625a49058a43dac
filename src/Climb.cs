/*
 * Each click moves the assigned PoliceMan up by six times Globals.speed times the current frame's
 * deltaTime.
 */
using UnityEngine;

[System.Serializable]
public class Climb : MonoBehaviour
{
	public GameObject PoliceMan;
 
	public virtual void OnMouseDown ()
	{
		PoliceMan.transform.Translate (Vector3.up * Globals.speed * 6.0f * Time.deltaTime);
	}
	
}
