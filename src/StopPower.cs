/*
 * A click ends the level: passed if ingreen is 1, failed if it is 0.
 */
using UnityEngine;

[System.Serializable]
public class StopPower : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		if (Globals.ingreen == 1) Globals.levelpassed = 1;
		if (Globals.ingreen == 0) Globals.levelpassed = 2;
	}
	
}
