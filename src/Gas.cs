/*
 * Holding a click on this object raises Globals.pedal by 0.2 each physics step, and releasing
 * lowers it by 0.2 each step.
 */
using UnityEngine;

[System.Serializable]
public class Gas : MonoBehaviour
{
	public int Gaspress;
	
	public virtual void Start ()
	{
		Globals.pedal = 0;
	}

	public virtual void OnMouseDown ()
	{
		Gaspress = 1;
	}
	
	public virtual void OnMouseUp ()
	{
		Gaspress = 0;
	}
	
	public virtual void FixedUpdate ()
	{
		// The limits are checked before each step, so pedal can end one step past them. For
		// example, 15.0 becomes 15.2, and 0.1 becomes -0.1.
		if (Globals.pedal <= 15 && Gaspress == 1)
			Globals.pedal = Globals.pedal + 0.2f;
		
		if (Globals.pedal >= 0 && Gaspress == 0)
			Globals.pedal = Globals.pedal - 0.2f;
	}
}
