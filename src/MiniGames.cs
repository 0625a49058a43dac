/*
 * Clicking this object's collider loads the MiniGames scene by name.
 */
using UnityEngine;

[System.Serializable]
public class MiniGames : MonoBehaviour
{
	public virtual void OnMouseDown ()
	{
		Application.LoadLevel ("MiniGames");
	}
	
}
