/*
 * Escape quits the application. Unity also reports the Android back button as Escape.
 */
using System;
using UnityEngine;

[Serializable]
public class ExitApplication : MonoBehaviour 
{
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape)) 
		Application.Quit();
		
    }
}
