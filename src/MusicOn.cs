/*
 * A click sets playmusic to 1, which MusicLooper's Update reads to stop playback, and swaps in the
 * MusicOff button.
 */
using UnityEngine;

[System.Serializable]
public class MusicOn : MonoBehaviour
{
	
	public virtual void OnMouseDown ()
	{
		Globals.playmusic = 1;
		GameObject MusicOffButton = ((GameObject)Instantiate(Resources.Load("Sprites/Settings/MusicOff", typeof(GameObject))));
		Destroy(gameObject);
	}
	
}
