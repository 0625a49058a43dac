/*
 * Clicking starts a normal run (practicemode 0) on a random level. It resets the same Globals run
 * values as the practice buttons, then loads the chosen scene and stores its number in
 * previouslevelname.
 */
using UnityEngine;

[System.Serializable]
public class PlayGame : MonoBehaviour
{
	public int randomlevel;
	
	public virtual void OnMouseDown ()
	{
		Globals.practicemode = 0;
		// The integer overload of Random.Range excludes its upper bound, so randomlevel is between
		// 1 and 9 and never 10. Each of those values matches exactly one branch below.
		randomlevel = Random.Range (1, 10);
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
		// Only the branch matching randomlevel runs, and the number it stores equals the scene's
		// suffix. For example, 4 loads Level4 and stores 4.
		if (randomlevel == 1) { Application.LoadLevel ("Level1"); Globals.previouslevelname = 1; }
		if (randomlevel == 2) { Application.LoadLevel ("Level2"); Globals.previouslevelname = 2; }
		if (randomlevel == 3) { Application.LoadLevel ("Level3"); Globals.previouslevelname = 3;}
		if (randomlevel == 4) { Application.LoadLevel ("Level4"); Globals.previouslevelname = 4;}
		if (randomlevel == 5) { Application.LoadLevel ("Level5"); Globals.previouslevelname = 5;}
		if (randomlevel == 6) { Application.LoadLevel ("Level6"); Globals.previouslevelname = 6;}
		if (randomlevel == 7) { Application.LoadLevel ("Level7"); Globals.previouslevelname = 7;}
		if (randomlevel == 8) { Application.LoadLevel ("Level8"); Globals.previouslevelname = 8;}
		if (randomlevel == 9) { Application.LoadLevel ("Level9"); Globals.previouslevelname = 9;}
	}

}
