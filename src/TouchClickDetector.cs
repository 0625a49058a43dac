/*
 * Turns each new touch into a click. It raycasts from this object's camera through the touch point
 * and sends OnMouseDown to whatever 3D collider it hits.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchClickDetector : MonoBehaviour 
{
	void Update () 
	{
        int i;

        RaycastHit hit;

        for (i=0; i < Input.touchCount; i++) 
        {
            // Only the first frame of a touch counts, so holding a finger down does not repeat the
            // click.
            if (Input.GetTouch(i).phase == TouchPhase.Began) 
            {
                // Requires a Camera component on the same GameObject.
                var ray = GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(i).position);
            if (Physics.Raycast(ray, out hit)) 
            {
                 hit.transform.gameObject.SendMessage("OnMouseDown");
            
            }
        }
    }
     
    }
}
