using UnityEngine;

[System.Serializable]
public class ToShop : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		// This opens the shop scene.
		Application.LoadLevel ("Shop");
	}
	
}
