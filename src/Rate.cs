/*
 * Clicking passes a fixed store URL to Application.OpenURL.
 */
using UnityEngine;

[System.Serializable]
public class Rate : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		Application.OpenURL ("market://details?id=com.example.dumbpatrol2");
	}
	
}
