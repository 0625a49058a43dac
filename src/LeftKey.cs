/*
 * Pressing sets leftturn to 1 and clears rightturn; releasing clears both turn flags.
 */
using UnityEngine;

[System.Serializable]
public class LeftKey : MonoBehaviour
{
	public virtual void OnMouseDown ()
	{
		Globals.leftturn = 1;
		Globals.rightturn = 0;
	}

	public virtual void OnMouseUp ()
	{
		Globals.leftturn = 0;
		Globals.rightturn = 0;
	}
	
}
