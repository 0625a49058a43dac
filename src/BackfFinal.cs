/*
 * Escape goes to the PracticeMode scene when practicemode is 1 and to MainMenu when it is 0; any
 * other value does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class BackfFinal : MonoBehaviour
{
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape) && (Globals.practicemode == 1))
        {
            Application.LoadLevel("PracticeMode");
        }

        if(Input.GetKeyDown(KeyCode.Escape) && (Globals.practicemode == 0))
        {
            Application.LoadLevel("MainMenu");
        }         
    }
}
