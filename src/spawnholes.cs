/*
 * In the Level1 scene, while the level is still undecided, each left click spawns a bullet-hole
 * prefab at the clicked point in the world.
 */
using System;
using UnityEngine;

[Serializable]
public class spawnholes : MonoBehaviour
{
    void Update()
    {
        // Once CompletionCheck's trigger value becomes non-zero, clicks stop leaving holes.
        if(Application.loadedLevelName == "Level1" && Globals.levelpassed == 0)    
		{
                // With Unity's default mouse emulation, a touch also counts as a left click here.
                if (Input.GetMouseButtonDown(0))
                {
                    Vector3 mousePos = Input.mousePosition;
       
                    mousePos.z = 10.0f; //The distance between the camera and object
                    // Converts the click point using this object's Camera component, so the script
                    // must sit on the camera.
                    Vector3 objectPos = GetComponent<Camera>().ScreenToWorldPoint(mousePos);
                    GameObject Hole = (GameObject)Instantiate(Resources.Load("Sprites/Level1/BulletHole", typeof(GameObject)), objectPos,Quaternion.identity );
                }
		}
     }
}
