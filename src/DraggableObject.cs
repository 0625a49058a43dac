/*
 * Lets the player drag this object with the pointer. A press records the object's screen depth and
 * its offset from the pointer's world position. Each drag frame moves the object to the pointer
 * plus that offset, and the cursor stays hidden until release.
 */
using System;
using UnityEngine;

[Serializable]
public class DraggableObject : MonoBehaviour 
{
	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 curScreenPoint;
	private Vector3 curPosition;

	void Start () {
		
	}
	
	void Update () {
		
	}

	void OnMouseDown()
	{
		 screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		 // Storing the gap between the object and the pointer keeps the object from jumping so
		 // that its centre snaps to the pointer when the drag begins.
		 offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		 Cursor.visible = false;
		
    }
	
	void OnMouseDrag()
	{
		
		 // Reuses the depth from the press, so the object moves in a plane at a fixed distance
		 // from the camera.
		 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		 transform.position = curPosition;
	}
	
    void OnMouseUp()
    {
        Cursor.visible = true;
    }
}
