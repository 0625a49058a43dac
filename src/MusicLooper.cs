/*
 * Keeps a Music-tagged audio object alive across scene loads and starts or stops its AudioSource
 * from the Globals music flags.
 */
using UnityEngine;

[System.Serializable]
public class MusicLooper : MonoBehaviour
{
	
	public virtual void Awake ()
	{
		// If more than one Music-tagged object exists, this instance is destroyed.
		if (GameObject.FindGameObjectsWithTag("Music").Length > 1)
			Destroy(gameObject);
		
		DontDestroyOnLoad(transform.gameObject);

		// playmusic 0 plays the clip and sets musicisplaying to 1; playmusic 1 stops it and sets
		// musicisplaying to 0.
		if (Globals.playmusic == 0) {
			Globals.musicisplaying = 1;
			GetComponent<AudioSource>().Play ();	
		}
		if (Globals.playmusic == 1) {
			Globals.musicisplaying = 0;
			GetComponent<AudioSource>().Stop ();
		}
	}

	public virtual void Update ()
	{		
		// musicisplaying 2 is a restart request set by MusicOff; playing resets it to 1.
		if (Globals.musicisplaying == 2) {
			Globals.musicisplaying = 1;
			GetComponent<AudioSource>().Play ();
		}
		
		// Stops playback once when music is switched off while it is playing.
		if (Globals.playmusic == 1 && Globals.musicisplaying == 1) {
			Globals.musicisplaying = 0;
			GetComponent<AudioSource>().Stop ();
		}
	}
	
}
