/*
 * A click decrements Globals.wires from the 4 set at run start, spawns the Wire3Cut prefab and
 * destroys this wire.
 */
using UnityEngine;

[System.Serializable]
public class Wire3 : MonoBehaviour
{
	public virtual void OnMouseDown ()
	{
		Globals.wires--;
		GameObject Cut = ((GameObject)Instantiate(Resources.Load("Sprites/Level9/Wire3Cut", typeof(GameObject))));
		Destroy(gameObject);
	}
	
}
