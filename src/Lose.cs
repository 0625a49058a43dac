/*
 * Clicking this object sets Globals.levelpassed to 2, the same value a Fail-tagged trigger sets.
 */
using UnityEngine;

[System.Serializable]
public class Lose : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		Globals.levelpassed = 2;
	}
	
}
