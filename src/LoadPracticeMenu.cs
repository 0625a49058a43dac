/*
 * Clicking this object's collider loads the PracticeMode scene by name.
 */
using UnityEngine;

[System.Serializable]
public class LoadPracticeMenu : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		Application.LoadLevel ("PracticeMode");
	}
	
}
