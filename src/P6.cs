/*
 * Clicking starts practice mode on Level6. It sets practicemode to 1 and resets the run globals:
 * music and sound flags to 0, three lives, speed 1.6, four wires, levelstars 7 and rankbarposition
 * -7. It then loads Level6 and stores previouslevelname as 6.
 */
using UnityEngine;

[System.Serializable]
public class P6 : MonoBehaviour
{
	public int randomlevel;
	
	public virtual void OnMouseDown ()
	{
		Globals.practicemode = 1;
		Globals.playmusic = 0;
		Globals.playsounds = 0;
		Globals.musicisplaying = 0;
		Globals.levelpassed = 0;
		Globals.levelscore = 0;
		Globals.levelstars = 7;
		Globals.bonusscore = 0;
		Globals.rankbarposition = -7;
		Globals.highesteverrank = 0;
		Globals.highestgamestar = 0;
		Globals.speedincreasecounter = 0;
		Globals.targetcounter = 0;
		Globals.previouslevelname = 0;
		Globals.lives = 3;
		Globals.lifeonelost = 0;
		Globals.lifetwolost = 0;
		Globals.lifethreelost = 0;
		Globals.speed = 1.6f;
		Globals.leftturn = 0;
		Globals.rightturn = 0;
		Globals.ingreen = 0;
		Globals.pinkman = 0;
		Globals.wires = 4;
		Application.LoadLevel("Level6"); Globals.previouslevelname = 6;
	}

}
