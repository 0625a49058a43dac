/*
 * Watches the shared levelpassed value each frame and runs the level's ending once: the value 1
 * plays the pass sequence and 2 plays the failure sequence. Both endings reset the camera, spawn
 * the movie screen and a result video prefab chosen by the loaded scene name, then destroy the
 * level's gameplay objects by name. The resultdetected guard limits each scene to one ending. A
 * failure also costs one life. Apart from that, the "Texta" and "Textb" objects are removed four
 * seconds after the scene starts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CompletionCheck : MonoBehaviour
{
	/// <summary>
	/// Stays 0 until an ending starts. Both endings set it to 1 so that Update never starts a
	/// second one.
	/// </summary>
	public int resultdetected;
    /// <summary>
    /// Assigned in the inspector. Both endings move this camera.
    /// </summary>
    public Camera Maincamera;

    void Update()
    {
        // Failed sets resultdetected before returning, so if levelpassed is 2, the pass check
        // below is skipped in the same frame.
        if(Globals.levelpassed == 2 && resultdetected == 0)
        {
             Failed();
        }
		 
		if(Globals.levelpassed == 1 && resultdetected == 0)
        {
             // StartCoroutine runs Passed up to its first yield at once, so resultdetected is
             // already 1 on the next frame and no second coroutine starts.
             StartCoroutine(Passed());
        }
 		
    }

	public void Awake()
	{
		// Started in Awake so the four-second countdown begins as soon as the object loads.
		StartCoroutine(texttime());
	}

	public IEnumerator texttime()
	{
		 // If an ending has already destroyed Texta and Textb, these lookups find nothing.
		 yield return new WaitForSeconds(4);
               Destroy( GameObject.Find("Texta"));
               Destroy( GameObject.Find("Textb"));
	}
	
	/// <summary>
	/// Yields only in Level1. In other scenes the whole ending runs in the frame it starts.
	/// </summary>
	public IEnumerator Passed()
    {
        // Places the camera at x 0, y 0, z -10 before the result prefabs appear.
        Maincamera.transform.position = new Vector3(0, 0,-10);
     	resultdetected = 1;

       
		// In Level1 the screen, the video and all the destroys below wait one second. Every other
		// level spawns its pair at once.
		if (Application.loadedLevelName == "Level1")
		{
        	yield return new WaitForSeconds(1);    
            GameObject PlayerScreenWin = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo = Instantiate (Resources.Load ("Sprites/Level1/PassedVideo", typeof(GameObject))) as GameObject;
		}

		// Each level block loads the shared MovieScreen prefab plus that level's PassedVideo
		// prefab from Resources. A scene not named Level1 to Level9 gets no video but still has
		// its objects destroyed.
		if(Application.loadedLevelName == "Level2")
		{
            GameObject PlayerScreenWin2 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo2 = Instantiate (Resources.Load ("Sprites/Level2/PassedVideo", typeof(GameObject))) as GameObject;   
		}

		if(Application.loadedLevelName == "Level3")
		{
            GameObject PlayerScreenWin3 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo3 = Instantiate (Resources.Load ("Sprites/Level3/PassedVideo", typeof(GameObject))) as GameObject;   
		}

		if(Application.loadedLevelName == "Level4")
		{
            GameObject PlayerScreenWin4 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo4 = Instantiate (Resources.Load ("Sprites/Level4/PassedVideo", typeof(GameObject))) as GameObject;   
		}

		if(Application.loadedLevelName == "Level5")
		{
            GameObject PlayerScreenWin5 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo5 = Instantiate (Resources.Load ("Sprites/Level5/PassedVideo", typeof(GameObject))) as GameObject;   
		}

		if(Application.loadedLevelName == "Level6")
		{
            GameObject PlayerScreenWin6 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo6 = Instantiate (Resources.Load ("Sprites/Level6/PassedVideo", typeof(GameObject))) as GameObject;    
		}

		if(Application.loadedLevelName == "Level7")
		{
            GameObject PlayerScreenWin7 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo7 = Instantiate (Resources.Load ("Sprites/Level7/PassedVideo", typeof(GameObject))) as GameObject;    
		}

		if(Application.loadedLevelName == "Level8")
		{
            GameObject PlayerScreenWin8 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo8 = Instantiate (Resources.Load ("Sprites/Level8/PassedVideo", typeof(GameObject))) as GameObject;    
		}
		
		if(Application.loadedLevelName == "Level9")
		{
            GameObject PlayerScreenWin9 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject PassedVideo9 = Instantiate (Resources.Load ("Sprites/Level9/PassedVideo", typeof(GameObject))) as GameObject;    
		}


      	// Find returns only active objects matching the exact name. TimerBars is looked up both as
      	// placed in the scene and as the "(Clone)" copy that LevelStartResets instantiates.
      	Destroy( GameObject.Find("LevelObjects"));
        Destroy( GameObject.Find("TimerBars(Clone)"));
        Destroy( GameObject.Find("TimerBars"));
        Destroy( GameObject.Find("Texta"));
        Destroy( GameObject.Find("Textb"));
		Destroy( GameObject.Find("LeftKey"));
        Destroy( GameObject.Find("RightKey"));
		Destroy( GameObject.Find("Nuts"));
		// Each "Wire…Cut(Clone)" is a spawned copy. Level start sets Globals.wires to 4, so there
		// are four names.
		Destroy( GameObject.Find("Wire1Cut(Clone)"));
		Destroy( GameObject.Find("Wire2Cut(Clone)"));
		Destroy( GameObject.Find("Wire3Cut(Clone)"));
		Destroy( GameObject.Find("Wire4Cut(Clone)"));
		
	  
      	// This looks for an object named exactly MovieScreen. The copies created above carry the
      	// "(Clone)" suffix that Instantiate adds.
      	Destroy( GameObject.Find("MovieScreen"));
    }

    /// <summary>
    /// Runs all at once with no waits. It mirrors Passed but loads the FailureVideo prefabs, and it
    /// takes a life at the end.
    /// </summary>
    public void Failed()
    {
        Maincamera.transform.position = new Vector3(0, 0,-10);
        resultdetected = 1;
        
		if (Application.loadedLevelName == "Level1")
		{
            GameObject PlayerScreenWin = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;    
            GameObject FailVideo = Instantiate (Resources.Load ("Sprites/Level1/FailureVideo", typeof(GameObject))) as GameObject;    
		}

		if(Application.loadedLevelName == "Level2")
		{
            GameObject PlayerScreenWin2 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject FailVideo2 = Instantiate (Resources.Load ("Sprites/Level2/FailureVideo", typeof(GameObject))) as GameObject;  
		}

		if(Application.loadedLevelName == "Level3")
		{
            GameObject PlayerScreenWin3 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;
            GameObject FailVideo3 = Instantiate (Resources.Load ("Sprites/Level3/FailureVideo", typeof(GameObject))) as GameObject;  
		} 

		// Level4 has two failure videos. pinkman, reset to 0 at level start, chooses FailureVideoB
		// when it is 1.
		if (Application.loadedLevelName == "Level4" && Globals.pinkman == 0)
		{
            GameObject PlayerScreenWin4 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;    
            GameObject FailVideo4 = Instantiate (Resources.Load ("Sprites/Level4/FailureVideo", typeof(GameObject))) as GameObject;    
		}

		if (Application.loadedLevelName == "Level4" && Globals.pinkman == 1)
		{
            GameObject PlayerScreenWin4PinkMan = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;    
            GameObject FailVideo4PinkMan = Instantiate (Resources.Load ("Sprites/Level4/FailureVideoB", typeof(GameObject))) as GameObject;    
		}

		if (Application.loadedLevelName == "Level5")
		{
            GameObject PlayerScreenWin5 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;    
            GameObject FailVideo5 = Instantiate (Resources.Load ("Sprites/Level5/FailureVideo", typeof(GameObject))) as GameObject;    
		}

		if (Application.loadedLevelName == "Level6")
		{
            GameObject PlayerScreenWin6 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;    
            GameObject FailVideo6 = Instantiate (Resources.Load ("Sprites/Level6/FailureVideo", typeof(GameObject))) as GameObject;    
		}

		if (Application.loadedLevelName == "Level7")
		{
            GameObject PlayerScreenWin7 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;    
            GameObject FailVideo7 = Instantiate (Resources.Load ("Sprites/Level7/FailureVideo", typeof(GameObject))) as GameObject;    
		}

		if (Application.loadedLevelName == "Level8")
		{
            GameObject PlayerScreenWin8 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;    
            GameObject FailVideo8 = Instantiate (Resources.Load ("Sprites/Level8/FailureVideo", typeof(GameObject))) as GameObject;    
		}

		if (Application.loadedLevelName == "Level9")
		{
            GameObject PlayerScreenWin9 = Instantiate (Resources.Load ("Sprites/MovieScreen/MovieScreen", typeof(GameObject))) as GameObject;    
            GameObject FailVideo9 = Instantiate (Resources.Load ("Sprites/Level9/FailureVideo", typeof(GameObject))) as GameObject;    
		}
	
        Destroy( GameObject.Find("LevelObjects"));
        Destroy( GameObject.Find("TimerBars(Clone)"));
        Destroy( GameObject.Find("TimerBars"));
        Destroy( GameObject.Find("Texta"));
        Destroy( GameObject.Find("Textb"));
		Destroy( GameObject.Find("LeftKey"));
        Destroy( GameObject.Find("RightKey"));
		Destroy( GameObject.Find("Nuts"));
		Destroy( GameObject.Find("Wire1Cut(Clone)"));
		Destroy( GameObject.Find("Wire2Cut(Clone)"));
		Destroy( GameObject.Find("Wire3Cut(Clone)"));
		Destroy( GameObject.Find("Wire4Cut(Clone)"));

		
		Destroy( GameObject.Find("MovieScreen"));
		// Runs once per failed level because of the resultdetected guard. Nothing here checks for
		// lives below zero.
		Globals.lives = Globals.lives - 1;
    }
}
