/*
 * Clicking sets pinkman to 1 and levelpassed to 2, which marks this loss apart from the one Lose
 * sets.
 */
using UnityEngine;

[System.Serializable]
public class Lose2 : MonoBehaviour
{

	public virtual void OnMouseDown ()
	{
		Globals.pinkman = 1;
		Globals.levelpassed = 2;
	}
	
}
