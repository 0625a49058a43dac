using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlaySound : MonoBehaviour
{

	public virtual void Start ()
	{
		// With sound on, a Level3 loss plays the clip twice, 0.2 seconds apart; other cases play
		// once.
		if (Globals.playsounds == 0 && Globals.levelpassed == 2 && Application.loadedLevelName == "Level3")
			StartCoroutine (PlayTwice ());
		else if (Globals.playsounds == 0)
			GetComponent<AudioSource>().Play ();
	}
	
	public virtual IEnumerator PlayTwice ()
	{
		yield return new WaitForSeconds (0.2f);
		GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.2f);
		GetComponent<AudioSource>().Play ();
	}
	
}
