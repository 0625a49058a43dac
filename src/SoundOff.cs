/*
 * A click sets playsounds to 0, which the sound checks treat as enabled, and swaps in the SoundOn
 * button.
 */
using UnityEngine;

[System.Serializable]
public class SoundOff : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		Globals.playsounds = 0;
		GameObject SoundOnButton = ((GameObject)Instantiate(Resources.Load("Sprites/Settings/SoundOn", typeof(GameObject))));
		Destroy(gameObject);
	}
	
}
