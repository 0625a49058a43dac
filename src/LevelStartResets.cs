/*
 * Resets the shared level state when a level scene starts, sets the scene's frame rate, and spawns
 * the timer bars. Each frame it marks the level as passed once either the target count or the wire
 * count reaches zero, and CompletionCheck acts on that.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelStartResets : MonoBehaviour
{
	public int showme;

	void Start()
	{
		// These starting values are what the rest of the level counts down from. For example,
		// wires starts at 4, matching the four wire-cut objects that CompletionCheck removes.
		Globals.targetcounter = 5;
		Globals.levelstars = 7;
		Globals.leftturn = 0;
		Globals.rightturn = 0;
		Globals.ingreen = 0;
		Globals.pinkman = 0;
        Globals.wires = 4;

        if (Application.loadedLevelName == "Level1")
            Application.targetFrameRate = 30;  

		// Every scene except Level2 gets 30 fps and a TimerBars copy. Level2 keeps whatever frame
		// rate was set before.
		if(Application.loadedLevelName != "Level2")
		{
			Application.targetFrameRate = 30;       	
            GameObject TimerBars = Instantiate (Resources.Load ("Sprites/TimerBars/TimerBars", typeof(GameObject))) as GameObject;    
        }

        if (Application.loadedLevelName == "Level3")
            Application.targetFrameRate = 30;  

        if (Application.loadedLevelName == "Level4")  
			Application.targetFrameRate = 30;

        if (Application.loadedLevelName == "Level5")
            Application.targetFrameRate = 30;

		// This runs after the 30 fps set above, so the last assignment wins. Level6, Level8 and
		// Level9 end up at 15.
		if(Application.loadedLevelName == "Level6")
			Application.targetFrameRate = 15;

        if (Application.loadedLevelName == "Level7")
          Application.targetFrameRate = 30;

		if(Application.loadedLevelName == "Level8")
			Application.targetFrameRate = 15;

		if(Application.loadedLevelName == "Level9")
			Application.targetFrameRate = 15;

	}
	
	void Update()
	{
		showme = Globals.targetcounter;

		// Either counter reaching 0 passes the level. levelpassed is only ever set to 1 here,
		// never to 2.
		if (Globals.targetcounter == 0)
			Globals.levelpassed = 1;

		if (Globals.wires == 0)
			Globals.levelpassed = 1;
	}
}
