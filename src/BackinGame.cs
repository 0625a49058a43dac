/*
 * Clicking this object or pressing Escape leaves the level, going to PracticeMode when
 * practicemode is 1 and to MainMenu when it is 0.
 */
using System;
using UnityEngine;

[Serializable]
public class BackinGame : MonoBehaviour
{
    /// <summary>
    /// This also runs on touch, because TouchClickDetector sends OnMouseDown to the object its
    /// raycast hits.
    /// </summary>
    void OnMouseDown()
    {
        if (Globals.practicemode == 1)
            Application.LoadLevel("PracticeMode");
        if (Globals.practicemode == 0)
            Application.LoadLevel("MainMenu");
    }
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
