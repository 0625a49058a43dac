/*
 * On Awake, spawns one music toggle prefab and one sound toggle prefab to match the Globals flags.
 * A value of 0 spawns the On prefab and 1 spawns the Off prefab. Any other value spawns nothing
 * for that setting.
 */
using UnityEngine;

[System.Serializable]
public class MusicChecker : MonoBehaviour
{
	
	public virtual void Awake ()
	{
		if (Globals.playmusic == 0) {
			GameObject MusicOnButton = ((GameObject)Instantiate(Resources.Load("Sprites/Settings/MusicOn", typeof(GameObject))));
		}	

		if (Globals.playmusic == 1) {
			GameObject MusicOffButton = ((GameObject)Instantiate(Resources.Load("Sprites/Settings/MusicOff", typeof(GameObject))));
		}

		if (Globals.playsounds == 0) {
			var SoundOnButton = ((GameObject)Instantiate(Resources.Load("Sprites/Settings/SoundOn", typeof(GameObject))));
		}	
		if (Globals.playsounds == 1) {
			var SoundOffButton = ((GameObject)Instantiate(Resources.Load("Sprites/Settings/SoundOff", typeof(GameObject))));
		}	
	}
	
}
