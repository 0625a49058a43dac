/*
 * Clicking this object sets Globals.levelpassed to 1, the same value a Win trigger sets.
 */
using UnityEngine;

[System.Serializable]
public class win : MonoBehaviour
{

	public virtual void OnMouseDown ()
	{
		Globals.levelpassed = 1;
	}
	
}
