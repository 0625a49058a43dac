/*
 * At Start, waits 7.9 seconds in a coroutine, then instantiates the Resources prefab
 * Sprites/Menu/menuloop and destroys this GameObject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GoToMenuLoop : MonoBehaviour
{

	public virtual void Start ()
	{
		StartCoroutine (Kill ());
	}
	
	public virtual IEnumerator Kill ()
	{
		yield return new WaitForSeconds (7.9f);
		GameObject menulooper = ((GameObject)Instantiate(Resources.Load("Sprites/Menu/menuloop", typeof(GameObject))));
		Destroy(gameObject);
	}
	
}
