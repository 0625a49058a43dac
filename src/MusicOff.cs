/*
 * A click sets playmusic to 0, swaps this button for the MusicOn prefab, and sets musicisplaying
 * to 2 so that MusicLooper's Update restarts playback.
 */
using UnityEngine;

[System.Serializable]
public class MusicOff : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		Globals.playmusic = 0;
		GameObject MusicOnButton = ((GameObject)Instantiate(Resources.Load("Sprites/Settings/MusicOn", typeof(GameObject))));
		Globals.musicisplaying = 2;
		Destroy(gameObject);
	}
	
}
