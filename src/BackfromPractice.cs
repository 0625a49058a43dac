/*
 * Escape turns practice mode off and returns to the MainMenu scene.
 */
using System;
using UnityEngine;

[Serializable]
public class BackfromPractice : MonoBehaviour
{
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Globals.practicemode = 0;
			Application.LoadLevel("MainMenu");	
		}
	}
}
