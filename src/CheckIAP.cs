/*
 * At Start, copies three saved PlayerPrefs flags into Globals. A key that was never saved reads
 * back as 0.
 */
using UnityEngine;

[System.Serializable]
public class CheckIAP : MonoBehaviour
{
	public virtual void Start ()
	{
		Globals.adsremoved = PlayerPrefs.GetInt ("AdsRemoved");
		Globals.unlockdriving = PlayerPrefs.GetInt ("DrivingUnlocked");
		Globals.unlockshooting = PlayerPrefs.GetInt ("ShootingUnlocked");
	}

	public virtual void Update ()
	{
	}

}
