/*
 * Pressing sets rightturn to 1 and clears leftturn, mirroring LeftKey; releasing clears both
 * flags.
 */
using UnityEngine;

[System.Serializable]
public class rightturn : MonoBehaviour
{

	public virtual void OnMouseDown ()
	{
		Globals.leftturn = 0;
		Globals.rightturn = 1;
	}

	public virtual void OnMouseUp ()
	{
		Globals.leftturn = 0;
		Globals.rightturn = 0;
	}
	
}
