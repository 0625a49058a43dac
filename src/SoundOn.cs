/*
 * A click sets playsounds to 1, which turns off sound checks such as TargetHit's, and swaps in the
 * SoundOff button.
 */
using UnityEngine;

[System.Serializable]
public class SoundOn : MonoBehaviour
{

	public virtual void OnMouseDown ()
	{
		Globals.playsounds = 1;
		GameObject SoundOffButton = ((GameObject)Instantiate(Resources.Load("Sprites/Settings/SoundOff", typeof(GameObject))));
		Destroy(gameObject);
	}
	
}
