/*
 * Every frame, moves this object along its local right axis (the negated left vector) at
 * Globals.speed units per second.
 */
using UnityEngine;

[System.Serializable]
public class MoveCriminal : MonoBehaviour
{

	public virtual void Update ()
	{
		transform.Translate (-Vector3.left * Globals.speed * Time.deltaTime);
	}
	
}
