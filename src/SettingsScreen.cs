/*
 * Clicking this object's collider loads the Settings scene by name.
 */
using UnityEngine;

[System.Serializable]
public class SettingsScreen : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		Application.LoadLevel ("Settings");
	}
	
}
